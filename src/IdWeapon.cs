/*
 * Selects the melee weapon: each method stores its index in the static TrueWeapon.Id and leaves
 * only the matching _drop entry active. TrueWeapon.Active_Object shows that index, and
 * Logic_BotBoss uses it for melee damage.
 */
using UnityEngine;
public class IdWeapon : MonoBehaviour
{
    [SerializeField]
    private GameObject[] _drop;

    public void SwordFire()//перменная выбора предмета
    {
        TrueWeapon.Id = 0;

        // _drop needs at least four entries. The show call repeats on every pass, but the loop
        // still ends with all entries hidden except the chosen one.
        for (int i = 0; i <= _drop.Length - 1; i++)
        {
            _drop[i].SetActive(false);
            _drop[0].SetActive(true);
        }
        Odet.Start = false;
    }
    public void Bylova()//перменная выбора предмета
    {
        TrueWeapon.Id = 1;

        for (int i = 0; i <= _drop.Length - 1; i++)
        {
            _drop[i].SetActive(false);
            _drop[1].SetActive(true);
        }
        Odet.Start = false;
    }
    public void Topor()//перменная выбора предмета
    {
        TrueWeapon.Id = 2;
        for (int i = 0; i <= _drop.Length - 1; i++)
        {
            _drop[i].SetActive(false);
            _drop[2].SetActive(true);
        }
        Odet.Start = false;
    }
    public void WaitSword()//перменная выбора предмета
    {
        TrueWeapon.Id = 3;

        for (int i = 0; i <= _drop.Length - 1; i++)
        {
            _drop[i].SetActive(false);
            _drop[3].SetActive(true);
        }
        Odet.Start = false;
    }
}
