/*
 * Takes armour from Controll.HpBronik on every "Damage"-tagged trigger entry, whatever the health
 * is. Like Damage, it adds a level amount from ChoiceLvl.IdDamage and a boss amount. It reads
 * BossDamge from the linked Damage, so both scripts use the same boss setting.
 */
using UnityEngine;

public class DamgeBronick : MonoBehaviour
{
    public Controll controll;
    public Damage damage;

    public void OnTriggerEnter(Collider other)
    {
        switch (ChoiceLvl.IdDamage)
        {
            case 1:
                
                    if (other.tag == "Damage")

                    {
                        controll.HpBronik -= 0.2f;
                    }
                
                break;
            case 2:
                
                    if (other.tag == "Damage")

                    {
                        controll.HpBronik -= 0.4f;
                    }
                
                break;
            case 3:
                
                    if (other.tag == "Damage")

                    {
                        controll.HpBronik -= 0.2f;
                    }
                
                break;
        }
        // With IdDamage 1 and BossDamge 0 a hit takes 0.2 + 0.2 = 0.4. HpBronik can go below zero,
        // and Controll.Body then clears StartHpBronik, which lets Damage start taking Hp.
        switch (damage.BossDamge)
        {
            case 0:
                
                    if (other.tag == "Damage")

                    {
                        controll.HpBronik -= 0.2f;
                    }
                
                break;
            case 1:
                
                    if (other.tag == "Damage")
                    {
                        controll.HpBronik -= 0.1f;
                    }
                
                break;
        }
    }
}
