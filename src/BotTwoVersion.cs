using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

//Данный класс - это "Бот" который бегает за игроком, атакуя его


public class BotTwoVersion : MonoBehaviour
{
    [SerializeField]
    private NavMeshAgent _navMesh;//Доступ к такому классу как NavMeshAgent. - это навигация бота

    [SerializeField]
    private Transform _player;//Доступ к "Игроку" - для того чтобы написать в дальнейшем player.position

    public GameObject _Ragdoll;//Ссылка на вид бота после убийста  - активируется позже


    public float _dist;//Растояние для атаки, и прочего в подобном роде

    [SerializeField]
    private Animator _anim;//Доступ к аниматору

    [SerializeField]
    private bool Dist = true;//Пустая заявка с присвоением значения

    [SerializeField]
    public int _hp = 450;//Его ХП

    [SerializeField]
    private bool lookStoP = true;//Пузрая заявка с присвоением значения

    //<summary>
    //Этот код был написан для того чтобы предподгрузить всё
    //Я так делаю помоему все свои скрипты, если что
    //</summary>
    IEnumerator EnableAgent()
    {
        // This runs inside StartCoroutine, before Start assigns _navMesh, so it acts on the agent
        // set in the Inspector.
        _navMesh.enabled = true;
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Запуск енумератора для прессета функций
    /// </summary>
    public void Start()
    {
        StartCoroutine(EnableAgent());
        _navMesh = GetComponent<NavMeshAgent>();//Доступ к компоненту - на русском - это доступ к компоненту NavMeshAgent, который навешен на объект этого бота
        _player = GameObject.FindGameObjectWithTag("Player").transform;//Доступ к кординатам PLayer'a, по его тегу
        _anim = GetComponent<Animator>();//Доступ к компоненту(аниматору) который навешен на этот объект в Unity
    }
    
    /// <summary>
    /// Передача в метод Move
    /// </summary>
    public void Update()
    {

        Move();
    }

    /// <summary>
    /// Этим ткдом я ставлю позицию бота на пласер'a
    /// </summary>
    public void LateUpdate()
    {
        if (Dist)
        {
            _navMesh.SetDestination(_player.position);//Навигация для ИИ ведёт бота к игроку
        }
        else//В противном случае
        {
            return;//Пустой
        }
    }
    
    /// <summary>
    /// Это метод, который обрабатывает анимации, которые должны запуститься при дистанции от игрока до бота
    /// </summary>
    public void Move()
    {
        transform.LookAt(_player);//Смотрит 
        transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f); // Чтобы нормально ходил - не как маньякк:)

        //Получение координат, и определение дистанции
        _dist = Vector3.Distance(_player.transform.position, transform.position); 
        
        // Below 1.4 units the bot stops and attacks; otherwise it runs. There is no gap between
        // the states, so they can toggle near the limit.
        if (1.4f > _dist)//Если дистанция - меньше 1.4 - то
        {
            _anim.SetBool("Run",false);//Запускается определённая анимация
            _navMesh.enabled = false;//Выключается навигация ИИ, для того чтобы анимации не сбивались
            _anim.SetBool("Attack", true);//Запускается анимация Атаки
            Dist = false;//Тем самым дистанция не будет обновлятся


        }
        else//В противном случае
        {
            _anim.SetBool("Run", true);//Будет запускаться бег
            _navMesh.enabled = true;//Включаться навигация для ИИ
            _anim.SetBool("Attack", false);//Выключится анимация атаки благодаря такой записи его состояния, и последующего неисполнения кода
            Dist = true;//И дистанция начнёт обновлятся для дальнейшей обработки бега
        }


        //Обработка ХП
        if (_hp <= 0)
        {
            Random_Artefact();
            Instantiate(_Ragdoll, transform.position, transform.rotation);
            Destroy(gameObject);
            Zombe.Point++;
            // Lowers the spawner's static count of live bots so that it can spawn more.
            SpawnBotTwo.PointBot--;
        }
    }

    /// <summary>
    /// Рандомный арефакт
    /// </summary>
    public void Random_Artefact()
    {
        // The roll is 1 to 9; cases 1, 2, 5 and 8 pay 8, 2, 1 and 9 points.
        int roll = Random.RandomRange(1, 10);
        print(roll);
        switch (roll)
        {
            case 2:
                Game_Artefact.Game_Artefact_TwoPoint = PlayerPrefs.GetInt("Two_Mehanic") + 2;
                PlayerPrefs.SetInt("Two_Mehanic", Game_Artefact.Game_Artefact_TwoPoint);
                break;

            case 1:
                Game_Artefact.Game_Artefact_Point = PlayerPrefs.GetInt("One_Mehanic") + 8;
                PlayerPrefs.SetInt("One_Mehanic", Game_Artefact.Game_Artefact_Point);
                break;

            case 5:
                Game_Artefact.Game_Artefact_ThreePoint = PlayerPrefs.GetInt("Three_Mehanic") + 1;
                PlayerPrefs.SetInt("Three_Mehanic", Game_Artefact.Game_Artefact_ThreePoint);
                break;

            case 8:
                Game_Artefact.Game_Artefact_four = PlayerPrefs.GetInt("four_Mehanic") + 9;
                PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
                break;
        }
    }

}
