/*
 * Each LateUpdate drives the boss toward the Player-tagged object. Inside Radius it stops, turns,
 * plays Attack and fires a bullet every 2.5 seconds; otherwise it plays Run at speed 3. Trigger
 * hits tagged DamageZombe lower hp_Person by an amount chosen from Odet.Id. At or below 0 the Kill
 * animation plays, the agent is disabled and gamePanel appears. Start also sets GoGame.Go to 2,
 * the shooting mode that AnimAttack reads.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class BossZombeRobot : MonoBehaviour
{
    [SerializeField]
    private NavMeshAgent agentRobotZombie;
    [SerializeField]
    private float dist;

    [SerializeField]
    private float Radius;

   [SerializeField]
    private Transform player;

    [SerializeField]
    private Animator animatorBossZombe;

    [SerializeField]
    private float hp_Person=500;

    [SerializeField]
    private Slider slider_boss;


    private Transform Camera;

    [SerializeField]
    private float shotTimer;
    [SerializeField]
    private Transform PointShot;
    [SerializeField]
    private Transform Bullet;
    [SerializeField]
    private Transform SpShot;
    [SerializeField]
    private Damage damage;
    [SerializeField]
    private GameObject gamePanel;
    private Vector3 pos;
    private void Start()
    {
        // Start overrides inspector values: Radius becomes 3.5 and the agent is taken from the
        // ZombeRobot-tagged object.
        Radius = 3.5f;
        player = GameObject.FindGameObjectWithTag("Player").transform;
        Camera = GameObject.Find("Main Camera").transform;
        agentRobotZombie = GameObject.FindGameObjectWithTag("ZombeRobot").GetComponent<NavMeshAgent>();
        agentRobotZombie.enabled = true;
        GoGame.Go = 2;
        damage.BossDamge = 1;

    }

    private void LateUpdate()
    {
        Move();
        UI_Bot();
    }

    private void Move()
    {
        dist = Vector3.Distance(gameObject.transform.position, player.position);
        if(agentRobotZombie.enabled)
        {
            agentRobotZombie.SetDestination(player.position);
            if (dist < Radius)
            {
                agentRobotZombie.speed=0;
                transform.LookAt(Vector3.Lerp(transform.position, player.position, Time.deltaTime / speedfl));
                animatorBossZombe.SetBool("Attack", true);
                animatorBossZombe.SetBool("Run", false);
                Shot(2.5f);
            }
            else
            {
                animatorBossZombe.SetBool("Attack", false);
                animatorBossZombe.SetBool("Run", true);
                agentRobotZombie.speed = 3;
            }
        }
        // After death the agent stays disabled, so the chase branch is skipped while this block
        // repeats every frame.
        if(hp_Person<=0)
        {
            animatorBossZombe.SetBool("Kill", true);
            agentRobotZombie.enabled = false;
            gamePanel.SetActive(true);
        }
    }
    private void UI_Bot()
    {
        slider_boss.transform.LookAt(Camera.position);
        slider_boss.value = hp_Person;
    }

    void Shot(float shotSpeed)
    {
        // The timer counts down only while Shot is called, that is, inside Radius. With shotTimer
        // at 0 the first bullet fires at once, and the timer is then set to 2.5 and already
        // decremented within the same call.
        if (shotTimer <= 0)
        {
            SpShot = Instantiate(Bullet, PointShot.transform.position, Quaternion.identity);
            SpShot.GetComponent<Rigidbody>().AddForce(transform.forward * 5000);
            shotTimer = shotSpeed;
        }
        if (shotTimer > 0)
        {
            shotTimer -= Time.deltaTime;
        }
    }
    [SerializeField]
    private float speedfl;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag=="DamageZombe")
        {
            // An Odet.Id outside 0 to 3 deals no damage. From the default 500, Id 0 needs 1000
            // hits to reach 0 and Id 2 needs 500.
            switch(Odet.Id)
            {
                case 0:
                    hp_Person -= 0.5f;
                    break;
                 case 1:
                    hp_Person -= 0.8f;
                    break;
                 case 2:
                    hp_Person -= 1f;
                    break;
                 case 3:
                    hp_Person -= 1.4f;
                    break;    
            }
           
        }
    }
}
