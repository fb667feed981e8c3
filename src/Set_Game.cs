/*
 * Open_Kraft hides Object_false and shows object_Set together with the back object, swapping one
 * panel for another.
 */
using UnityEngine;

public class Set_Game : MonoBehaviour
{
    [SerializeField]
    private GameObject object_Set;

    [SerializeField]
    private GameObject Object_false;

    [SerializeField]
    private GameObject back;
    public void Open_Kraft()
    {
        Object_false.SetActive(false);
        object_Set.SetActive(true);
        back.SetActive(true);
    }
}
