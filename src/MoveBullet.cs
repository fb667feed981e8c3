/*
 * On spawn, finds the object named PointShot and pushes this Rigidbody once with force 5000 along
 * the forward direction of its HitLook_BotRobot's Point_LookWeapon.
 */
using UnityEngine;

public class MoveBullet : MonoBehaviour
{
    [SerializeField]
    HitLook_BotRobot botRobot;
    private void Start()
    {
        botRobot = GameObject.Find("PointShot").GetComponent<HitLook_BotRobot>();
        gameObject.GetComponent<Rigidbody>().AddForce(botRobot.Point_LookWeapon.forward * 5000, ForceMode.Force);
    }
}
