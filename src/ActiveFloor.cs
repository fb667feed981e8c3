/*
 * While any collider stays in this trigger, every MeshRenderer in GetGame is hidden. Any collider
 * leaving shows them all again, even if another is still inside, until that one's next
 * OnTriggerStay hides them.
 */
using UnityEngine;

public class ActiveFloor : MonoBehaviour
{
    [SerializeField]
    GameObject[] GetGame;
    private void OnTriggerStay(Collider other)
    {
        for (int a = 0; a <= GetGame.Length - 1; a++)
        {
            GetGame[a].GetComponent<MeshRenderer>().enabled = false;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        for (int a = 0; a <= GetGame.Length - 1; a++)
        {
            GetGame[a].GetComponent<MeshRenderer>().enabled = true;
        }
    }
}
