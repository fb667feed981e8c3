using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

//<summary>
/// Этот класс отвечаетли за то, как будет что работать
/// А точнее за боса!
/// </summary>
public class BossFoLvl : MonoBehaviour
{
    [SerializeField]
    private NavMeshAgent _agent_Bos;//Ссылка на NavmeshAget - да, я знаю - это бред, но ничего не нашёл!

    [SerializeField]
    private Transform player;//Получение кординат игрока

    [SerializeField]
    private Slider slider;//Слайдер с нужным скриптом для того, чтобы слайдер не читал un-try

    [SerializeField]
    private float dist;//Дистанция для реализации движения

    [SerializeField]
    private float _hp;//Хп ))
    [SerializeField]
    private CharacterController controller;//Доступ к контроллеру - чтобы объекты не боялись друг друга


    [SerializeField]
    private Animator animator_boss;//Доступ к аниматру

    [SerializeField]
    private GameObject Choice;//Доступ к объекту выбора((бывше панели выбора))

    [SerializeField]
    private bool No_error;//Булевайн для движения и доступа к компонентам


    /// <summary>
    /// В данной релизации это задержка для старта
    /// </summary>
    IEnumerator StartChase()
    {
        // The agent and the player lookup start only after this delay; until then Update runs with
        // the player reference set in the Inspector.
        yield return new WaitForSeconds(0.1f);
        _agent_Bos.enabled = true;
        player = GameObject.FindGameObjectWithTag("Player").transform; //Получение объекта по тегу
        No_error = true;
    }

    /// <summary>
    /// Movement runs before the health check, so a boss that dies this frame still moves once more.
    /// </summary>
    public void Update()
    {
        Work_Boss();//Работает само движение
        Life_Boss();//Работает здоровье
    }

    //<summary>
    //Запуск Енумератора
    //</summary>
    void Start()
    {
        StartCoroutine(StartChase());
    }

    /// <summary>
    /// В даннолм методе всё работает движение
    /// Есть дистанция - Смотрит тот же код ниже
    /// Ещё есть если дистанция с игроком уменьшиться - то свою модель выключет для правильной работы,
    /// А если увеилчиться - то присоединит :) - для правильного предоставления движения
    /// </summary>
    public void Work_Boss()
    {
        // Yaw only; pitch and roll are reset to zero after turning toward the player.
        transform.LookAt(player);// Смотрит на игрока - в координатах (player - это вариант Transform) player (Tr) = player.position, (pl) = player.gameObject
        transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);//Фиксирует поворот по правильной оси
        dist = Vector3.Distance(transform.position, player.position);//Дистанция между координатами обьекта и позицией игрока

        if (No_error)
        {
            _agent_Bos.SetDestination(player.position);//Бежит к игроку (Почти)
        }
        else
        {
            print("null");
        }

        slider.value = _hp;//Присоединяет слайдер к хп

        // Between 1.1 and 2 units neither branch runs, so the boss keeps its last state and does
        // not flicker between chasing and attacking.
        if(dist < 1.1f)//Если дистанция завершиться
        {
            No_error = false;
            _agent_Bos.enabled = false;//Отключает Агент
            animator_boss.SetBool("Attack", true);
        }

        if(dist > 2f)//Если дистанция будет больше большей
        {
            No_error = true;
            animator_boss.SetBool("Attack",false);
            _agent_Bos.enabled = true;
        }
    }
    /// <summary>
    /// Обоработка хп
    /// </summary>
    public void Life_Boss()
    {
        // At hp 0 or below the boss dies and this script turns itself off, so the artefact roll
        // happens once.
        if(_hp <= 0f)
        {
            Random_Artefact();
            No_error = false;
            animator_boss.SetBool("Kill", true);//Играет анимация - смерти
            _agent_Bos.enabled = false;//Отключение всей работы бота
            Choice.SetActive(true);//Появление меню выбора

            enabled = false;
        }
    }


    /// <summary>
    /// Рандомный арефакт
    /// </summary>
    public void Random_Artefact()
    {
        // The int overload excludes the upper bound, so the roll is 1 to 9; only 1, 3, 7 and 8 pay
        // out, which is 4 chances in 9.
        int roll = Random.RandomRange(1, 10);
        print(roll);
        switch (roll)
        {
            case 1:
                // Adds to the saved total and writes it back, for example 30 stored plus 20 gives
                // 50.
                Game_Artefact.Game_Artefact_TwoPoint = PlayerPrefs.GetInt("Two_Mehanic") + 20;
                PlayerPrefs.SetInt("Two_Mehanic", Game_Artefact.Game_Artefact_TwoPoint);
                break;

            case 3:
                Game_Artefact.Game_Artefact_Point = PlayerPrefs.GetInt("One_Mehanic") + 22;
                PlayerPrefs.SetInt("One_Mehanic", Game_Artefact.Game_Artefact_Point);
                break;

            case 7:
                Game_Artefact.Game_Artefact_ThreePoint = PlayerPrefs.GetInt("Three_Mehanic") + 16;
                PlayerPrefs.SetInt("Three_Mehanic", Game_Artefact.Game_Artefact_ThreePoint);
                break;

            case 8:
                Game_Artefact.Game_Artefact_four = PlayerPrefs.GetInt("four_Mehanic") + 24;
                PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
                break;
        }
    }

    /// <summary>
    /// Это боообработчик Урона
    /// </summary>
    /// <param name="other"></param>
    public void OnTriggerEnter(Collider other)
    {
        // Damage depends on the weapon id; ids outside 0 to 6 deal nothing. Each hit is counted
        // once, on trigger entry.
        if (other.tag == "DamageZombe")
        {
            switch (TrueWeapon.Id) // При TrueWeapon.Id = , то урон будет сведен к минимуму или к большему!
            {
                case 0:
                    _hp -= 0.5f;
                    break;

                case 1:
                    _hp -=  0.7f ;
                        break;

                case 2:
                    _hp -= 1f;
                    break;

                case 3:
                    _hp -= 1.7f;
                    break;

                case 4:
                    _hp -= 2.3f;
                    break;

                case 5:
                    _hp -= 3.4f;
                    break;

                case 6:
                    _hp -= 4f;
                    break;
            }
        }
    }

    
}
