/*
 * Applies the boss's contact hits to the player: a trigger tagged DamageBoss drains
 * controll.HpBronik first, and Hp only once that has fallen to zero or below. idDamge, set by
 * Logic_BotBoss.AttackZombie, picks the light (0) or heavy (1) values.
 */
using UnityEngine;
public class BossDamage : MonoBehaviour
{
    public Controll controll;
    public int idDamge;
    public void Start()
    {
        idDamge = 1;
    }
    public void OnTriggerEnter(Collider other)
    {
        switch (idDamge)
        {
            case 0:
                if (other.tag == "DamageBoss")
                {
                    controll.HpBronik -= 0.2f;
                    if (controll.HpBronik <= 0)
                    {
                        controll.Hp -= 0.2f;
                    }
                }
                break;
            case 1:
                if (other.tag=="DamageBoss")
                {
                    controll.HpBronik -= 0.4f;
                    // Example: HpBronik 0.3 takes a heavy hit and drops to -0.1, so Hp loses 0.5
                    // in the same hit.
                    if (controll.HpBronik<=0)
                    {
                        controll.Hp -= 0.5f;
                    }
                }
                break;
        }
    }
}
