/*
 * When a "Damage"-tagged collider enters, takes health from the linked Controll, but only once the
 * armour is spent (StartHpBronik false and HpBronik at or below 0). Two separate amounts are
 * added: a level amount from ChoiceLvl.IdDamage (1, 2, 3 give 0.1, 0.4, 0.2, any other gives 0)
 * and a boss amount from BossDamge (0 gives 0.5, 1 gives 0.1). For example IdDamage 2 with
 * BossDamge 0 takes 0.9 per hit.
 */
using UnityEngine;

public class Damage : MonoBehaviour
{
    public Controll controll;
    public int BossDamge;

    public void OnTriggerEnter(Collider other)
    {
        switch (ChoiceLvl.IdDamage)
        {
            case 1:
                
                    if (other.tag == "Damage" && controll.StartHpBronik == false && controll.HpBronik <= 0)
                    {
                        controll.Hp -= 0.1f;
                    }
                

                break;
            case 2:
                
                    if (other.tag == "Damage" && controll.StartHpBronik == false && controll.HpBronik <= 0)
                    {
                        controll.Hp -= 0.4f;
                    }
                

                break;
            case 3:
                
                    if (other.tag == "Damage" && controll.StartHpBronik == false && controll.HpBronik <= 0)
                    {
                        controll.Hp -= 0.2f;
                    }
                

                break;
        }
        // BossDamge defaults to 0, so the 0.5 boss amount applies unless the inspector sets
        // another value.
        switch (BossDamge)
        {
            case 0:
                
                    if (other.tag == "Damage" && controll.StartHpBronik == false && controll.HpBronik <= 0)
                    {
                        controll.Hp -= 0.5f;
                    }
                
                break;
            case 1:
                
                    if (other.tag == "Damage" && controll.StartHpBronik == false && controll.HpBronik <= 0)
                    {
                        controll.Hp -= 0.1f;
                    }
                
                break;
        }
    }
}
