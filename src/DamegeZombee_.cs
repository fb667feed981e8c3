/*
 * Takes 100 from the linked Zombe's Hp each time a collider tagged DamageZombe enters this
 * trigger.
 */
using UnityEngine;
public class DamegeZombeeу : MonoBehaviour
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
