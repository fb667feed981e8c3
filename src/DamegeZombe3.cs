/*
 * Takes 100 from the linked Zombe3's Hp on each "DamageZombe"-tagged trigger entry.
 */
using UnityEngine;

public class DamegeZombe3 : MonoBehaviour
{
    public Zombe3 zombe3;
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "DamageZombe")
        {
            zombe3.Hp -= 100;
        }
    }
}
