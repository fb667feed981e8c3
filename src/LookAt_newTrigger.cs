/*
 * While a Zomb-tagged collider stays in this trigger, the player is turned to face it every
 * physics step and Start_Aim stays on. Meanwhile LateUpdate stores in _zomb whichever Zomb-tagged
 * object FindGameObjectWithTag returns, which need not be the one in the trigger. Leaving the
 * trigger clears both.
 */
using UnityEngine;

public class LookAt_newTrigger : MonoBehaviour
{
    [SerializeField]
    private Transform _zomb;
    [SerializeField]
    Controll controll;
    [SerializeField]
    private bool Start_Aim=false;
    private void Job_Aim()
    {
        GameObject zomb = GameObject.FindGameObjectWithTag("Zomb");
        _zomb = zomb != null ? zomb.transform : null;
    }
    private void LateUpdate()
    {
        if(Start_Aim)
        {
            Job_Aim();
        }
        else
        {
            return;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if(other.tag=="Zomb")
        {
            Start_Aim = true;
            controll.player.transform.LookAt(other.transform);
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if(other.tag=="Zomb")
        {
            Start_Aim = false;
            _zomb = null;
        }
    }
}
