/*
 * Slides this object right and back once the shared kill count reaches 2, showing Platform_time
 * for the trip and scheduling bot spawns through _Work. At the end it resets the count and re-arms
 * spawning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Up_Door : MonoBehaviour
{
    [SerializeField] private float _speed;
    [SerializeField] private GameObject Platform_time;
    [SerializeField] private Spawn_BotThis_Work _Work;
    [SerializeField] private bool stop = true;
    [SerializeField] private bool Word_start = true;
    /// <summary>
    /// Waits one second, then asks _Work to spawn a bot.
    /// </summary>
    IEnumerator SpawnBotLater()
    {
        yield return new WaitForSeconds(1);
        _Work.Spawn_Game_Bot();
    }
    void Update()
    {
       TransLate();    
    }

    public void TransLate()
    {
        // Nothing happens until exactly two kills are counted.
        if (Work_Point_Bot.Point_Kill == 2)
        {
            Platform_time.SetActive(true);
            if (Word_start == true)
            {              
                if (stop == true)
                {
                    transform.Translate(Vector3.right * _speed* Time.deltaTime);
                    // Runs every frame of the rightward phase, so each frame queues its own
                    // delayed spawn.
                    StartCoroutine(SpawnBotLater());
                    if (transform.position.x >= 74f)
                    {
                        stop = false;
                    }
                }
                // Not an else, so the frame that reaches x 74 also takes its first step left.
                if (stop == false)
                {
                    transform.Translate(Vector3.left * _speed * Time.deltaTime);
                    if (transform.position.x <= 72.22f)
                    {
                        // Resetting the count to 0 stops further movement until two more kills.
                        Work_Point_Bot.Point_Kill = 0;
                        stop = true;
                        _Work.Go_Sp = true;
                        Platform_time.SetActive(false);
                    }
                }
            }           
        }

    }
}
