using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class Bot_FoLvl : MonoBehaviour
{
    [SerializeField]
    private Slider slider_Hp;//Ссылка на slider_Hp

    [SerializeField]
    private NavMeshAgent agent_Bot;//Ссылка на agent_bot 

    [SerializeField]
    private float dist;//Необходимая дистанция для реализации движения

    [SerializeField]
    private Transform _player;//Получаем доступ к Transform - для того чтобы написать в дальнейшем -- player.poistion --

    [SerializeField]
    private Animator animator_Bot;//Доступ к аниматору

    [SerializeField]
    private float _Hp;//Штучка хп
    
    [SerializeField]
    private GameObject Ragdoll;

    public static int Point_Kl;



    //<summary>
    // Иные обявы PUB вызывают баги, я перепробовал в принципе всё, решение - ···--Не обявлять Пабы, если они не нужны!!---
    //</summary>

    [SerializeField]
    private CharacterController controller_zmb;//Доступ к моему контроллеру - чтобы не отталкивались и сливались воедино  (Это код для интрего))

    [SerializeField]
    private bool No_error = true;//Блок нет ошибок для того чтобы не заспамить прорабак

    void Start()
    {
        agent_Bot = GetComponent<NavMeshAgent>();//Получение компонетна с тем же именем за раз
        StartCoroutine(EnableAgent());
        controller_zmb = GetComponent<CharacterController>();// Получение компонента с тем же именем за раз
        _player = GameObject.FindGameObjectWithTag("Player").transform;//Получение объекта по тегу
    }

    /// <summary>
    /// The agent is enabled at once; the two-second wait has no effect because nothing follows it.
    /// </summary>
    IEnumerator EnableAgent()
    {
        agent_Bot.enabled = true;//Чтобы он не тух((
        yield return new WaitForSeconds(2f);
    }

    private void Update()
    {
        Work_Zombie();//Дальнейшая обработка движения
        // Keeps only the yaw of the LookAt in Work_Zombie, so the bot stays upright.
        transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
        Life_Zombie();
    }

    public void Random_Artefact()
    {
        // The roll is 1 to 9; cases 1, 2, 5 and 8 pay 12, 10, 6 and 14 points.
        int roll = Random.RandomRange(1, 10);
        print(roll);
        switch (roll)
        {
            case 2:
                Game_Artefact.Game_Artefact_TwoPoint = PlayerPrefs.GetInt("Two_Mehanic") + 10;
                PlayerPrefs.SetInt("Two_Mehanic", Game_Artefact.Game_Artefact_TwoPoint);
                break;

            case 1:
                Game_Artefact.Game_Artefact_Point = PlayerPrefs.GetInt("One_Mehanic") + 12;
                PlayerPrefs.SetInt("One_Mehanic", Game_Artefact.Game_Artefact_Point);
                break;

            case 5:
                Game_Artefact.Game_Artefact_ThreePoint = PlayerPrefs.GetInt("Three_Mehanic") + 6;
                PlayerPrefs.SetInt("Three_Mehanic", Game_Artefact.Game_Artefact_ThreePoint);
                break;

            case 8:
                Game_Artefact.Game_Artefact_four = PlayerPrefs.GetInt("four_Mehanic") + 14;
                PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
                break;
        }
    }

    /// <summary>
    /// Дальнейшая обработка движения
    /// </summary>
    private void Work_Zombie()
    {
        transform.LookAt(_player);//Повтор кода, смотрит выше
        dist = Vector3.Distance(transform.position, _player.position);//Дистанция между координатами обьекта и позицией игрока
        if (No_error)//Блок нет ошибок, выше патом
        {
            agent_Bot.SetDestination(_player.position);//Бежит к игроку (Почти)
        }

        // A single threshold with no gap, so the agent can switch on and off every frame when the
        // bot sits near 1.1 units.
        if (dist < 1.1f)// Если растояние между игроком и ботом становиться меньше 1.1f -- тогда боту вставая на место бежать далее - он атакует 
        {
            agent_Bot.enabled = false;//Отключение компонета для двиигения
            animator_Bot.SetBool("Attack", true);//Для для правильной работы анимации
            No_error = false;//Для того чтобы нет повторений
        }
        else
        {
            agent_Bot.enabled = true;
            animator_Bot.SetBool("Attack", false);
            No_error = true;
        }
    }

    /// <summary>
    /// Тут Обрабатывается смерть
    /// </summary>
    public void Life_Zombie()
    {
        // The slider shows raw hp, so its max value has to match the starting hp.
        slider_Hp.value = _Hp;
        if(_Hp <= 0f)
        {
            // Artefact, ragdoll and counters are all handled in the frame hp reaches zero; Destroy
            // takes effect at the end of the frame.
            Random_Artefact();
            Instantiate(Ragdoll, transform.position, Quaternion.identity);//Тело боота
            Destroy(gameObject);
            Work_Point_Bot.Point_Kill++;//Убийства для обрабокти счёта
            ++Point_Kl;
        }
    }
   /// <summary>
   /// Damage per hit grows with the weapon id from 0.5 to 6; ids outside 0 to 6 deal nothing.
   /// </summary>
   public void OnTriggerEnter(Collider other)// Обработка смерти при попадании
    {
        if(other.tag == "DamageZombe")
        {
            switch (TrueWeapon.Id)//Система урона - при id = 1, нанести определённый урон
            {
                case 0:
                    _Hp -= 0.5f;
                    break;

                case 1:
                    _Hp -= 0.9f;
                    break;

                case 2:
                    _Hp -= 1.3f;
                    break;

                case 3:
                    _Hp -= 1.9f;
                    break;

                case 4:
                    _Hp -= 3.5f;
                    break;

                case 5:
                    _Hp -= 4.3f;
                    break;
                
                case 6:
                    _Hp -= 6f;
                break;

                    
            }
        }
    }

}
