/*
 * Each frame casts a ray from Point_LookWeapon forward, up to LengthHit units, into raycast.
 * MoveBullet reads the same Point_LookWeapon to push new bullets along its forward direction.
 */
using UnityEngine;

public class HitLook_BotRobot : MonoBehaviour
{
    public Transform Point_LookWeapon;
    [SerializeField]
    private RaycastHit raycast;
    [Range(10f, 100f)]
    [SerializeField]
    private float LengthHit;

    private void Update()
    {
        Target_Ray();
    }

    private void Target_Ray()
    {
        if (Physics.Raycast(Point_LookWeapon.position, Point_LookWeapon.forward, out raycast, LengthHit))
        {
           
        }
    }


  
}
