using UnityEngine;
using Random = UnityEngine.Random;
/// <summary>
/// Holds the shared melee id and shows the matching model while GoGame.Go is 1.
/// </summary>
public class TrueWeapon : MonoBehaviour
{
    public static int Id = 0;
    [SerializeField]
    private GameObject[] Weapon;
    private GameObject Sword;
    public int Id_Damg=-1;
    // Start is called before the first frame update
    public void Start()
    {
        // Shows the sword only when the mode already set is melee; gun mode stays as it is.
        if (GoGame.Go == 1)
        {
            Active_Object();
         
        }
    }
    public void Active_Object()
    {
        if (GoGame.Go == 1)
        {
            for (int i = 0; i <= Weapon.Length - 1; i++)
            {
                Weapon[i].SetActive(false);
                // Id must be below Weapon.Length, or the show call goes out of range.
                Weapon[Id].SetActive(true);
                Id_Damg = Id;
                print(Id);
            }

        }
    }
    public void Cloese_Weapon()
    {
        for (int i = 0; i <= Weapon.Length - 1; i++)
        {
            Weapon[i].SetActive(false);
            
        }
    }
 
}
