/*
 * Pd hides Panel, shows the shop object held by the linked Set_Active_Zombie and sets that
 * component's start flag to true.
 */
using UnityEngine;

public class PanelFalse : MonoBehaviour
{
     public GameObject Panel;
    [SerializeField] Set_Active_Zombie set_;

    public void Pd()
    {
        set_.Set_active_shops.SetActive(true);
        Panel.SetActive(false);
        set_.start =  true;
    }
    void Update()
    {
        
    }
}
