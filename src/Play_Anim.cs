/*
 * When a collider tagged Zombe enters the trigger, swaps point[0] for point[1] and clears the
 * static Start_Corutune flag; point needs at least two elements.
 */
using UnityEngine;

public class Play_Anim : MonoBehaviour
{
    [SerializeField] private GameObject[] point;
    public static bool Start_Corutune;
    [SerializeField]
    private Zombie_Mebu _Mebu;
    public void Update()
    {
    }
    public void OnTriggerEnter(Collider other) {
        if (other.tag == "Zombe") {
            point[0].SetActive(false);
            point[1].SetActive(true);
            Start_Corutune = false;
        }
    }
}
