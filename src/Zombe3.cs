/*
 * Handles a single enemy's chase and attack. A delayed coroutine turns its NavMeshAgent on and
 * finds the Player-tagged object. Update runs WorkZombe for facing, death and mode selection, and
 * LateUpdate feeds the player's position to the agent while chasing. Because _player is static,
 * all instances of this class share one target; each death decrements NewTestSpawnZombie3's
 * counter.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class Zombe3 : MonoBehaviour
{
    private NavMeshAgent Agent;
    public static bool FalseDist = true;
    public float Dist;
    [SerializeField] private bool _setDist;
    public static Transform _player;
    public Animator _animZombe;
    public GameObject Ragdoll;
    [SerializeField] private CharacterController _zombeControll;
    [SerializeField] private bool _startZomb;
    public int Hp = 100;
    public bool lookStop = true;


    IEnumerator FindPlayer()
    {
        Agent = GetComponent<NavMeshAgent>();
        yield return new WaitForSeconds(.2f);
        Agent.enabled = true;
        // _startZomb is set before _player, but WorkZombe also checks _player, so Dist is not
        // measured until both are ready.
        _startZomb = true;
        _player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    public void Start()
    {
        StartCoroutine(FindPlayer());
        gameObject.GetComponent<Animator>().SetBool("Run1", true);

        _zombeControll = GetComponent<CharacterController>();
    }

    public void Update()
    {
        WorkZombe();

        // Runs after WorkZombe, so a false Controll.Cam keeps the agent disabled for this frame.
        if (!Controll.Cam)
        {
            Agent.enabled = false;
        }
    }

    public void Random_Artefact()
    {
        // Roll ranges from 1 to 9 since the int overload excludes 10; five of those values grant
        // nothing.
        int roll = UnityEngine.Random.RandomRange(1, 10);
        print(roll);
        switch (roll)
        {
            case 1:
                Game_Artefact.Game_Artefact_TwoPoint = PlayerPrefs.GetInt("Two_Mehanic") + 5;
                PlayerPrefs.SetInt("Two_Mehanic", Game_Artefact.Game_Artefact_TwoPoint);
                break;
            case 2:
                Game_Artefact.Game_Artefact_Point = PlayerPrefs.GetInt("One_Mehanic") + 5;
                PlayerPrefs.SetInt("One_Mehanic", Game_Artefact.Game_Artefact_Point);
                break;
            case 6:
                Game_Artefact.Game_Artefact_ThreePoint = PlayerPrefs.GetInt("Three_Mehanic") + 5;
                PlayerPrefs.SetInt("Three_Mehanic", Game_Artefact.Game_Artefact_ThreePoint);
                break;
            case 7:
                Game_Artefact.Game_Artefact_four = PlayerPrefs.GetInt("four_Mehanic") + 5;
                PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
                break;

        }
    }

    public void LateUpdate()
    {
        if (FalseDist)
        {
            if (_setDist && _player != null)
            {
                Agent.SetDestination(_player.position);
            }

            if (_player == null)
            {
                print("the bestt");
                return;
            }
        }
    }
    public void WorkZombe()
    {
        transform.LookAt(_player);
        // Keeps only the yaw angle so the enemy stays upright.
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

        if (Hp <= 0)
        {
            Random_Artefact();
            Instantiate(Ragdoll, transform.position, transform.rotation);
            // Point is the static counter on Zombe, so kills from every enemy class add to one
            // total.
            Zombe.Point++;
            NewTestSpawnZombie3._pointSpawn1--;
            Destroy(gameObject);

            if (!GameMoneyAndGameChoice.StartMoneyGame)
            {
                // Reads, increments and saves the coin total, e.g. 7 becomes 8.
                Controll._money = PlayerPrefs.GetInt("Money") + 1;
                PlayerPrefs.SetInt("Money", Controll._money);
            }
        }

        if (_startZomb && _player != null)
        {
            Dist = Vector3.Distance(_player.transform.position, transform.position);
        }

        // Between 1.3 and 3 units neither block runs, so the enemy keeps its previous mode, e.g.
        // still chasing at 2.
        if (Dist > 3)
        {
            _animZombe.SetBool("Run1", true);
            _setDist = true;
            _animZombe.SetBool("AttackFt", false);
            Agent.enabled = true;
        }

        if (Dist < 1.3f)
        {
            _animZombe.SetBool("Run1", false);
            Agent.enabled = false;
            _animZombe.SetBool("AttackFt", true);
            _setDist = false;
        }
    }

    public void UpWokZombie()
    {
        if (!GameMoneyAndGameChoice.StartMoneyGame)
        {
            // Example: 100 Hp becomes 550.
            Hp += 450;
        }
    }
}
