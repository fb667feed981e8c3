/*
 * Disables every Animator in the serialized array, then leaves only the one at index id enabled.
 */
using UnityEngine;

public class Buttons_Menu : MonoBehaviour
{
    [SerializeField] private    Animator[] animation;
    public void Shop_Game(int id)
    {
        for (int i = 0; i <= animation.Length - 1; i++)
        {
            animation[i].enabled = false;
            animation[id].enabled = true;
        }
    }
}
