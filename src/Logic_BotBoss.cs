/*
 * Drives the boss: each frame it measures the distance to Player and picks a melee, jump or chase
 * state from it. While chasing it follows the player on the NavMesh, and it mirrors hp on slider.
 * Trigger hits lower hp by an amount chosen from the player's melee or gun id; at zero the boss
 * becomes a ragdoll and may grant an artefact reward saved in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Random = UnityEngine.Random;
public class Logic_BotBoss : MonoBehaviour
{
    [SerializeField]
    private NavMeshAgent agent;
    [SerializeField]
    private float dist;
    [SerializeField]
    private Transform Player;
    [SerializeField]
    private Animator controll_Anim;
    public Slider slider;
    public BossDamage boss;
    [SerializeField]
    private GameObject Ragdoll;
    public float hp = 5;
    [SerializeField]
    private bool _active_Dist;
    [SerializeField]
    private Controll controll;
    /// <summary>
    /// Start launches this before assigning agent, which works because the field is read only after
    /// the 0.1 second wait.
    /// </summary>
    IEnumerator EnableAgent()
    {
        yield return new WaitForSeconds(0.1f);
        agent.enabled = true;
    }
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(EnableAgent());
        agent = GetComponent<NavMeshAgent>();
        controll_Anim = GetComponent<Animator>();
        _active_Dist = true;
    }
    // Update is called once per frame
    public void Update()
    {
        // Keeps only the yaw, so LookAt toward a higher or lower player never tilts the boss.
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        // AttackZombie runs before WorkZombie, so it decides from the distance measured in the
        // previous frame; on the first frame it uses the serialized dist.
        AttackZombie();
        WorkZombie();
    }
    public void WorkZombie()
    {
        dist = Vector3.Distance(Player.transform.position, transform.position);
        if (_active_Dist)
        {
            agent.SetDestination(Player.position);
            transform.LookAt(Player);
        }
        slider.value = hp;
        if (hp <= 0)
        {
            Instantiate(Ragdoll, gameObject.transform.position, transform.rotation);
            // Destroy takes effect at the end of the frame, so the reward roll below still runs.
            Destroy(gameObject);
            // The upper bound is exclusive, so roll is 1 to 9; only 3, 4, 5 and 9 give a reward, 4
            // chances in 9.
            int roll = Random.RandomRange(1,10);
            print(roll);
            switch (roll)
            {
                case 3:
                    Game_Artefact.Game_Artefact_TwoPoint = PlayerPrefs.GetInt("Two_Mehanic") + 35;
                    PlayerPrefs.SetInt("Two_Mehanic", Game_Artefact.Game_Artefact_TwoPoint);
                    break;
                case 4:
                    Game_Artefact.Game_Artefact_Point = PlayerPrefs.GetInt("One_Mehanic") + 35;
                    PlayerPrefs.SetInt("One_Mehanic", Game_Artefact.Game_Artefact_Point);
                    break;
                case 5:
                    Game_Artefact.Game_Artefact_ThreePoint = PlayerPrefs.GetInt("Three_Mehanic") + 35;
                    PlayerPrefs.SetInt("Three_Mehanic", Game_Artefact.Game_Artefact_ThreePoint);
                    break;
                case 9:
                    Game_Artefact.Game_Artefact_four = PlayerPrefs.GetInt("four_Mehanic") + 35;
                    PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
                    break;
            }
        }
    }
    /// <summary>
    /// Melee hits use the static TrueWeapon.Id, and ids outside 0 to 6 deal no damage. Example: id
    /// 3 takes hp from 5 to 4.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "DamageZombe")
        {
            switch (TrueWeapon.Id)
            {
                case 0:
                    hp -= 0.2f;
                    break;
                case 1:
                    hp -= 0.4f;
                    break;
                case 2:
                    hp -= 0.6f;
                    break;
                case 3:
                    hp -= 1f;
                    break;
                case 4:
                    hp -= 2f;
                    break;
                case 5:
                    hp -= 4;
                    break;
                case 6:
                    hp -= 9;
                    break;
            }
        }
        // Bullet hits use controll.Id_WeaponDmg instead, and ids outside 0 to 3 deal no damage.
        if (other.tag == "DamageZombieBullet")
        {
            switch (controll.Id_WeaponDmg)
            {
                case 0:
                    hp -= 0.2f;
                    break;
                case 1:
                    hp -= 0.3f;
                    break;
                case 2:
                    hp -= 0.5f;
                    break;
                case 3:
                    hp -= 0.8f;
                    break;
            }
        }
    }
    /// <summary>
    /// Below 1.1 only the first block runs: arm attack, agent off, light damage. From 1.1 to 1.2 no
    /// block runs and the previous state stays. Above 1.2 up to 1.3 the jump attack with heavy
    /// damage runs. Above 1.3 both later blocks run, so the jump flag is set and then cleared, and
    /// chasing resumes with the agent on.
    /// </summary>
    public void AttackZombie()
    {
        if (dist < 1.1)
        {
            controll_Anim.SetBool("AttackArm",true);
            agent.enabled = false;
            boss.idDamge = 0;
            _active_Dist = false;
        }
        if (dist > 1.2f)
        {
            controll_Anim.SetBool("AttackJump", true);
            controll_Anim.SetBool("AttackArm", false);
            boss.idDamge = 1;
            _active_Dist = false;
        }
        if (dist>1.3f)
        {
            controll_Anim.SetBool("AttackJump", false);
            controll_Anim.SetBool("AttackArm", false);
            agent.enabled = true;
            _active_Dist = true;
        }
    }
}
