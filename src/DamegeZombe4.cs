/*
 * Takes 100 from the linked Zombe4's Hp on each "DamageZombe"-tagged trigger entry.
 */
using UnityEngine;

public class DamegeZombe4 : MonoBehaviour
{
    public Zombe4 zombe4;
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "DamageZombe")
        {
            zombe4.Hp -= 100;
        }
    }
}
