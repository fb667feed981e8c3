/*
 * Every frame fetches the Animator again and sets its Botlol bool to true.
 */
using UnityEngine;

public class AnimZombie : MonoBehaviour
{
    private void Update()
    {
        gameObject.GetComponent<Animator>().SetBool("Botlol", true);
    }
}
