/*
 * Takes 100 from the linked Zombe1's Hp whenever a collider tagged DamageZombe enters this
 * trigger.
 */
using UnityEngine;

public class DamegeZombe1 : MonoBehaviour
{
    public Zombe1 zomb1;

    

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "DamageZombe")
        {
            zomb1.Hp -= 100;
        }
    }
}
