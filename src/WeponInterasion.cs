/*
 * Switches the player between gun mode (GoGame.Go = 2) and melee mode (GoGame.Go = 1). Each switch
 * flips which button_Weapon entry and which icon is shown and calls the matching Controll and
 * TrueWeapon methods. Start begins in gun mode.
 */
using UnityEngine;
using UnityEngine.UI;
public class WeponInterasion : MonoBehaviour
{
    [SerializeField]
    private GameObject[] button_Weapon;
    [SerializeField]
    private Controll controll;
    [SerializeField]
    private TrueWeapon weapon;
    [SerializeField]
    private  GameObject[] Icons;
    public void Start()
    {
        GoGame.Go = 2;
        button_Weapon[1].SetActive(false);
        button_Weapon[0].SetActive(true);
         TrueWeapon();
    }
    public void FalseWeapon()
    {
        // Go must be 1 before weapon.Active_Object runs, because that method does nothing in any
        // other mode.
        GoGame.Go = 1;
        button_Weapon[1].SetActive(true);
        button_Weapon[0].SetActive(false);
        controll.False_ActiveWp();
        weapon.Active_Object();
        for (int i = 0; i <= Icons.Length - 1; i++)
        {
            Icons[i].SetActive(false);
            Icons[0].SetActive(true);
        }
    }
    public void TrueWeapon()
    {
        GoGame.Go = 2;
        button_Weapon[1].SetActive(false);
        button_Weapon[0].SetActive(true);
        controll.ActiveWp();
        weapon.Cloese_Weapon();
        for (int i = 0; i <= Icons.Length - 1; i++)
        {
            Icons[i].SetActive(false);
            Icons[1].SetActive(true);
        }
    }
}
