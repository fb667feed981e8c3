/*
 * Hides UpperBlock when a collider tagged ActiveBlock enters; any collider leaving, whatever its
 * tag, shows it again.
 */
using UnityEngine;
public class Trigger_Active : MonoBehaviour
{
    public GameObject UpperBlock;
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ActiveBlock")
        {
            UpperBlock.SetActive(false);
        }
    }
    private void OnTriggerExit(Collider other)
    {
        UpperBlock.SetActive(true);
    }
}
