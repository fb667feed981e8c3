/*
 * Sets the animator's Idle flag when a collider tagged Zombe enters this trigger.
 */
using UnityEngine;

public class Idle_zombie : MonoBehaviour
{
    [SerializeField] private Animator animator;

    private void OnTriggerEnter(Collider other) {
        if (other.tag == "Zombe") {
            animator.SetBool("Idle",true);
        }
    }
}
