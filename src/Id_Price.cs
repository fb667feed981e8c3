/*
 * Shows only the choice button at index id and hides the others; But is shown for ids below 2 and
 * hidden otherwise.
 */
using UnityEngine;

public class Id_Price : MonoBehaviour
{
    [SerializeField] private GameObject[] Choice_Buttons;
    [SerializeField] private GameObject But;

     public void Start()
    {
        
    }
     public void ID_Panel(int id)
     {
         if (id < 2)
         {
             for (int i = 0; i <= Choice_Buttons.Length - 1; i++)
             {
                 Choice_Buttons[i].SetActive(false);
                 Choice_Buttons[id].SetActive(true);
                 But.SetActive(true);
             }
         }
         // Covers every id from 2 upward; an id past the array end throws
         // IndexOutOfRangeException.
         if (id == 2 || id > 2)
         {
             for (int i = 0; i <= Choice_Buttons.Length - 1; i++)
             {
                 But.SetActive(false);
                 Choice_Buttons[i].SetActive(false);
                 Choice_Buttons[id].SetActive(true);
             }
         }
     }
}
