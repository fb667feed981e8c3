/*
 * Tracks the chosen menu option in a static id that Start resets to -1; Id_Position hides the
 * choice panel, stores the id and, for id 1 only, calls buyWeapon.Status_Weapon.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controll_Menu : MonoBehaviour
{
    
    public static int gloabal_id;
    [SerializeField] private New_BuyWeapon buyWeapon;
    [SerializeField] private GameObject Panel_Choice;
    [SerializeField] private GameObject Back_Butons;

    private void Update()
    {
    
    }

    public void Start()
    {

        gloabal_id = -1;
    }

    public void Id_Position(int i)
    {

        Panel_Choice.SetActive(false);

        gloabal_id = i;

        switch (gloabal_id)
        {
            case 1:
            buyWeapon.Status_Weapon();
            break;
            case 2:
            break;
        }
    }
}
