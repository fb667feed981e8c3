using UnityEngine;

/// <summary>
/// Shows unlocked weapons; it never hides them, so an unlock stays visible.
/// </summary>
public class SetActiveWeapon : MonoBehaviour
{
    public GameObject[] Weapon;

    public void FireSwordOpen()//сетактив данного меча
    {
        Weapon[0].SetActive(true);

    }
    public void BylovaOpen()//сетактив данного меча
    {
        Weapon[1].SetActive(true);
    }
    public void ToporOpen()//сетактив данного меча
    {
        Weapon[2].SetActive(true);
    }
    public void SwordWaitOpen()//сетактив данного меча
    {
        Weapon[3].SetActive(true);
    }
}
