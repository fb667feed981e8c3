/*
 * Takes 500 from the linked BotTwoVersion's _hp each time a "DamageZombe"-tagged collider enters
 * the trigger.
 */
using UnityEngine;

public class DamageZombe : MonoBehaviour
{
    public BotTwoVersion version;
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "DamageZombe")
        {
            version._hp = version._hp - 500;
        }
    }
}
