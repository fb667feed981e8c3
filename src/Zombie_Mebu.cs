/*
 * Sends this object's NavMeshAgent toward the object tagged Pos_zombie, looking the tag up again
 * and re-issuing the destination every frame unless Play_Anim.Start_Corutune is true, so a moving
 * target is followed.
 */
using UnityEngine;
using UnityEngine.AI;
public class Zombie_Mebu : MonoBehaviour
{
    [SerializeField] Transform target_Bot;
    public Animator animator_zomb;
    [SerializeField] float Dist;
    [SerializeField] Transform Zombie;
    public NavMeshAgent Agent_Bot;

    void WalkToTarget()
    {
        
        Agent_Bot.enabled = true;
        Agent_Bot.SetDestination(target_Bot.position);
    }
    private void Start()
    {
        Time.timeScale = 1;
        WalkToTarget();
        Agent_Bot = GetComponent<NavMeshAgent>();
        animator_zomb = GetComponent<Animator>();
    }
    public void Update()
    {
        target_Bot = GameObject.FindGameObjectWithTag("Pos_zombie").transform;
        if(Play_Anim.Start_Corutune == false)
        WalkToTarget();
    }
}
