using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// Weaker version of Bot_FoLvl with Logic_BotBoss's damage table and no artefact drop or kill counter.
/// </summary>
public class Bot_FoLvl1 : MonoBehaviour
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

    IEnumerator EnableAgent()
    {
        agent_Bot.enabled = true;//Чтобы он не тух((
        yield return new WaitForSeconds(2f);
    }

    private void Update()
    {
        Work_Zombie();//Дальнейшая обработка движения
        Life_Zombie();
    }

    /// <summary>
    /// Дальнейшая обработка движения
    /// </summary>
    private void Work_Zombie()
    {
        // Unlike Bot_FoLvl, the rotation is not flattened first, so the bot may tilt toward the
        // player's height.
        transform.LookAt(_player);//Повтор кода, смотрит выше
        dist = Vector3.Distance(transform.position, _player.position);//Дистанция между координатами обьекта и позицией игрока
        if (No_error)//Блок нет ошибок, выше патом
        {
            agent_Bot.SetDestination(_player.position);//Бежит к игроку (Почти)
        }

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
        slider_Hp.value = _Hp;
        // Kills add only to Work_Point_Bot.Point_Kill.
        if(_Hp <= 0f)
        {
            Instantiate(Ragdoll, transform.position, Quaternion.identity);//Тело боота
            Destroy(gameObject);
            Work_Point_Bot.Point_Kill++;//Убийства для обрабокти счёта
        }
    }
   public void OnTriggerEnter(Collider other)// Обработка смерти при попадании
    {
        // Ids 0 to 6 deal 0.2 to 9 per hit, as Logic_BotBoss's melee table does.
        if(other.tag == "DamageZombe")
        {
            switch (TrueWeapon.Id)//Система урона - при id = 1, нанести определённый урон
            {
                case 0:
                    _Hp -= 0.2f;
                    break;

                case 1:
                    _Hp -= 0.4f;
                    break;

                case 2:
                    _Hp -= 0.6f;
                    break;

                case 3:
                    _Hp -= 1f;
                    break;

                case 4:
                    _Hp -= 2f;
                    break;

                case 5:
                    _Hp -= 4f;
                    break;

                case 6:
                    _Hp -= 9f;
                    break;
            }
        }
    }

}
