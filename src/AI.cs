/*
 * Each frame moves this NavMeshAgent toward the object found by Name at Start and turns toward it.
 * Inside radis the agent keeps its destination but stops with speed 0, and outside it moves at
 * speed 3.
 */
using UnityEngine;
using UnityEngine.AI;

public class AI : MonoBehaviour
{

    private Transform Player;
    [Header("Имя Player")]
    [SerializeField]
    private string Name;
   [SerializeField]
    private float dist;
    [Header("Задаем радиус")]
    [SerializeField] private float radis;
    private NavMeshAgent meshAgent;
    [SerializeField]
   [Header("Если поворот не нужен ,то ставь 0")]
    private float SpeedRotate;

    private void Start()
    {
        Player = GameObject.Find(Name).transform;
        meshAgent = GetComponent<NavMeshAgent>();
    }
    private void Update()
    {
        LogicBot();
    }

    private void LogicBot()
    {
        // Clears the pitch and roll left by the previous frame's LookAt and keeps only the yaw.
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        transform.LookAt(Vector3.Lerp(transform.position, Player.position, Time.deltaTime * SpeedRotate));
        dist = Vector3.Distance(Player.position, transform.position);
        meshAgent.SetDestination(Player.position);
        // The comparison includes equality, so with radis 2 a distance of exactly 2 already stops
        // the bot.
        if (radis >= dist)
        {
            meshAgent.speed = 0;
        }
        else
        {
            meshAgent.speed = 3;
        }
    }
}
