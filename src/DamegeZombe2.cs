/*
 * Takes 100 from the linked Zombe2's Hp on each "DamageZombe"-tagged trigger entry.
 */
using UnityEngine;

public class DamegeZombe2 : MonoBehaviour
{
    public Zombe2 zombe2;

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "DamageZombe")
        {
            zombe2.Hp -= 100;
        }
    }
}
