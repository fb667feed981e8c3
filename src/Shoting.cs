/*
 * ShotRobot spawns a Bull at Point_Spawn whenever TimeShot has run down to 0, resets the timer to
 * SpeedShot and counts it down by the frame time on each call, so it must be called every frame.
 * With SpeedShot 1 that gives about one bullet per second.
 */
using UnityEngine;

public class Shoting : MonoBehaviour
{
    [SerializeField]
   private float TimeShot;
    [SerializeField]
    private Transform Point_Spawn;
    private Transform ShotSpawn;
    [SerializeField]
    private Transform Bull;
    [SerializeField]
    HitLook_BotRobot Robot;

    public void ShotRobot(float SpeedShot)
    {
        if (TimeShot <= 0)
        {
            Instantiate(Bull, Point_Spawn.position, Quaternion.identity);
            TimeShot = SpeedShot;
        }
        if (TimeShot > 0)
        {
            TimeShot -= Time.deltaTime;
        }
    }
}
