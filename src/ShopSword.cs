/*
 * Each method hides every entry of Weapon and then shows the one at a fixed index from 0 to 3, so
 * the array needs at least four entries.
 */
using UnityEngine;
public class ShopSword : MonoBehaviour
{
    [SerializeField]
    private GameObject[] Weapon;
    public void SwordFire()//сетактив данного меча
    {
        // The show call sits inside the loop and repeats on each pass; the last pass still ends
        // with Weapon[0] active.
        for (int i = 0; i <= Weapon.Length - 1; i++)
        {
            Weapon[i].SetActive(false);
            Weapon[0].SetActive(true);
        }
    }
    public void Bylova()//сетактив данного меча
    {
        for (int i = 0; i <= Weapon.Length - 1; i++)
        {
            Weapon[i].SetActive(false);
            Weapon[1].SetActive(true);
        }
    }
    public void Topor()//сетактив данного меча
    {
        for (int i = 0; i <= Weapon.Length - 1; i++)
        {
            Weapon[i].SetActive(false);
            Weapon[2].SetActive(true);
        }
    }
    public void SwordWait()//сетактив данного меча
    {
        for (int i = 0; i <= Weapon.Length - 1; i++)
        {
            Weapon[i].SetActive(false);
            Weapon[3].SetActive(true);
        }
    }
}
