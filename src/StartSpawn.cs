/*
 * Activates bloc when a collider tagged Start enters this trigger; nothing here hides it again.
 */
using UnityEngine;
public class StartSpawn : MonoBehaviour
{
    [SerializeField]
    private GameObject bloc;
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Start")
        {
            bloc.SetActive(true);
        }
    }
}
