/*
 * Holds the animator's "Jump" flag true while a pointer is pressed on this UI element and false on
 * release. It reaches the animator through Controll's PlAnimator getter, whose setter ignores
 * assigned values.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JumpAnim : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Controll controll;
    public void OnPointerDown(PointerEventData eventData)
    {
        controll.PlAnimator.SetBool("Jump", true);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        controll.PlAnimator.SetBool("Jump", false);
    }
}
