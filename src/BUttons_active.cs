/*
 * Deactivates every GameObject in the serialized panel array when Method_Set_Active is called.
 */
using UnityEngine;

public class BUttons_active : MonoBehaviour
{   
   [SerializeField]  private GameObject[] Arra_panel;
    public void Method_Set_Active() {
        for (int i = 0; i <= Arra_panel.Length - 1; i++) {
            Arra_panel[i].SetActive(false);
        }
    }
}
