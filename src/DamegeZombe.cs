/*
 * Takes 100 from the linked Zombe's Hp on each "DamageZombe"-tagged trigger entry.
 */
using UnityEngine;

public class DamegeZombe : MonoBehaviour
{
    public Zombe zombe;

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "DamageZombe")
        {
            zombe.Hp -= 100;
        }
    }
}
