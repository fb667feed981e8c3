/*
 * On Start, it loads into pw_mesh the Resources Mesh named Name_Weapon[TrueWeapon.Id]. The loop
 * repeats that load once per entry, and an empty array skips it.
 */
using UnityEngine;
public class True_Weapon_New : MonoBehaviour
{
    [SerializeField]
    private string[] Name_Weapon;
    [SerializeField]
    private Mesh pw_mesh;
    public void Start()
    {
        Work_Weapon();
    }
    public void Work_Weapon()
    {
        for (int i = 0; i <= Name_Weapon.Length - 1; i++)
        {
            pw_mesh = Resources.Load<Mesh>(Name_Weapon[TrueWeapon.Id]);
        }
    }
}
