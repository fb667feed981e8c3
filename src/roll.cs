/*
 * Holds the animator's Rollover flag true while the pointer is pressed on this UI element and
 * clears it on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class Roll : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    [SerializeField]
    private Controll controll;
    public void OnPointerDown(PointerEventData eventData)
    {
        controll.PlAnimator.SetBool("Rollover",true);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        controll.PlAnimator.SetBool("Rollover", false);
         }
}
