using UnityEngine;
/// <summary>
/// Spawns a wave of ten objects, then shows the choice panel selected by point once the count drops
/// back to zero.
/// </summary>
public class SpawnBotTwo : MonoBehaviour
{
    public bool StopSpawn;
    [SerializeField]
    private GameObject SpawnObject;
    public GameObject[] choice;
    public static int PointBot;
    [SerializeField]
    private GameObject[] _transf;
    [SerializeField]
    public int point;//переменная хранение моменат работы панели
    public void Start()//функция вызывает при старте
    {
        PointBot = 0;//переменная статичная
    }
    // Update is called once per frame
    public void Update()//выполняется каждый кадр
    {
        SpawnBLock();//триггер вызова функции спавна
        SetActiveChoice();
    }
    public void SpawnBLock()//функция спавна
    {
        if (!StopSpawn)//условия трикера
        {
            int a = Random.Range(0, _transf.Length);
            Instantiate(SpawnObject, _transf[a].transform.position, Quaternion.identity);//спавн объекта
                                                                                         // поворотом на 0 градусов
            PointBot++;//пересчет объектов
            // An exact comparison: the wave stops when the count reaches exactly 10.
            if (PointBot == 10)//условия трикера
            {
                StopSpawn = true;//переменная меняется на правду
            }
        }
    }
    public void SetActiveChoice()//функция работы панельки
    {
        // Panels show only when the wave has ended and PointBot has been brought back to 0.
        if (PointBot == 0 && StopSpawn)//условие работы панельки
        {
            // Cases 0 to 2 open a panel; case 3 starts a new wave and pays 1000 coins.
            switch (point)//cпомошью отдельной переменной назначем
            {
                case 0:
                    choice[0].SetActive(true);//работа 1 панельки
                    break;
                case 1:
                    choice[1].SetActive(true);//работа 2 панельки
                    break;
                case 2:
                    choice[2].SetActive(true);//работа 3 панельки
                    break;
                case 3:
                    if (PointBot == 0)
                    {
                        StopSpawn = false;
                        // For example, 250 coins becomes 1250 and is saved straight away.
                        Controll._money = Controll._money + 1000;
                        PlayerPrefs.SetInt("Money", Controll._money);
                        //выдача игроку 1к монет
                    }
                    break;
            }
        }
    }
}
