using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Spawns a zombie roughly four seconds after each frame, keeping no more than one counted zombie.
/// </summary>
public class SpawnZombeOnee : MonoBehaviour
{
    public GameObject Zombe; //переменная хранения зомби
    public static int Point;//статичная переменная подсчета зомби
    bool Stop = true;//перменная останавливания спавна
    public void InstateZombie()//функция спанва зомби
    {
        if (Stop)//проверяем перменную на true
        {
            Instantiate(Zombe, transform.position, transform.rotation);//создаем(спавним,существуем) объект
                                                                       //который кидаем в Zombe
            Point++;//считаем кол-во зомби
        }
        // Once a zombie is counted, spawning stops.
        if (Point >= 1)//условие на if
        {
            Stop = false;//меняем перменную на false
        }

        // Spawning resumes only after outside code lowers Point to zero or below.
        if (Point <= 0)//условие для if
        {
            Stop = true;//меняем переменную обратно
        }
    }
    IEnumerator Wait()//корутина вызова функции спавна
    {
        yield return new WaitForSeconds(4f);//таймер через сколько вызвать функцию спавна
        InstateZombie();//вызываем функцию спавна
    }

    // Update is called once per frame
    void Update()
    {
        // A new coroutine starts on every frame, so a spawn attempt happens about once per frame
        // after a four second lag.
        StartCoroutine(Wait());//триггер вызова корутины
    }
}
