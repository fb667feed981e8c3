using UnityEngine;

/// <summary>
/// Weapon shop that checks a cached copy of the saved money, then writes the new balance and the
/// ownership flag to PlayerPrefs.
/// </summary>
public class Buy : MonoBehaviour
{
    public GameObject[] FunctionPanel;//Выводит объект по указанному индексу
    public GameObject[] BuyButton;
    private int sum;//Обявляем факт - чтобы спавн рабочал - при использовании ниже!
    private int Price;//Факт для обработки и вывода информации проживаемой игроком

    /// <summary>/по использовании - здесь обработка пресетов
    /// По использовании, отметка - занести в бд 1 при купле 2, 3, и более, тем самым дойдя до фактов.
    /// </summary>
    public int OneSave = -1;
    public int TwoSave = -1;
    public int ThreeSave = -1;
    public int ForSave = -1;
    

    public void Start()
    {
        // sum is read once here and only refreshed after a purchase, so money gained elsewhere in
        // this scene is not seen by the checks.
        sum = PlayerPrefs.GetInt("Money");//Получаем деньги в дтмут используен - ничего менять не нужно

        OneSave = -1;
        TwoSave = -1;
        ThreeSave = -1;
        ForSave = -1;
    }
    public void BuyWeaponAK47()
    {
        // A price of 0 means this purchase always succeeds.
        Price = 0;//Определяем цену
        if (sum >= Price)//Если у игрока больше или рано цене
        {
            // The balance is read again from PlayerPrefs rather than from sum, for example 2000
            // stored minus 1500 gives 500.
            sum = PlayerPrefs.GetInt("Money") - Price;// определяем общую сумму - цена, получается - сумма + цена =  - него полученные деньги, далее отнимить цена - получаем факт - использование пер-D
            OneSave = 1; //сохраниение пр-А для данного объекта
            // Each weapon has its own key holding its own number: OneSave=1, TwoSave=2,
            // ThreeSave=3 and ForSave=4.
            PlayerPrefs.SetInt("OneSave",OneSave);//Метод record - передача в БД
            PlayerPrefs.SetInt("Money", sum);//Отправка данных если купли

            // Метод вывода с БД по использованию - вводы в игру 
            ButtonAk47();
        }
    }
    public void ByWeaponGun_Hk()
    {
        Price = 1500;
        // Panel 0 is the not-enough-money message; it and the purchase branch are mutually
        // exclusive.
        if(Price > sum)//Если цена больше имеющего
        {
            FunctionPanel[0].SetActive(true);//Выводит сообщение по таймауту и потери с данными.
        }
        if (sum >= Price)//Если игрок движимый мыслями купить
        {
            sum = PlayerPrefs.GetInt("Money") - Price;// определяем общую сумму - цена, получается - сумма + цена =  - него полученные деньги, далее отнимить цена - получаем факт - использование пер-D
            TwoSave = 2; //сохраниение пр-А для данного объекта
            PlayerPrefs.SetInt("TwoSave", TwoSave);//Метод record - передача в БД
            PlayerPrefs.SetInt("Money", sum);//Отправка данных если купли

            // Метод вывода с БД по использованию - вводы в игру 
            ButtonGun_hk();
        }
    }

    public void Buy_Weapon_GunHk_33()
    {
        Price = 2500;
        if(Price > sum)//Если цена больше игрока
        {
            FunctionPanel[0].SetActive(true);
        }
        if (sum >= Price)
        {
            sum = PlayerPrefs.GetInt("Money") - Price;// определяем общую сумму - цена, получается - сумма + цена =  - него полученные деньги, далее отнимить цена - получаем факт - использование пер-D
            ThreeSave = 3; //сохраниение пр-А для данного объекта
            PlayerPrefs.SetInt("ThreeSave", ThreeSave);//Метод record - передача в БД
            PlayerPrefs.SetInt("Money", sum);//Отправка данных если купли

  
            Button_GunHk33();
        }
    }

    public void Muchine_Gun()
    {
        Price = 5000;
        if(Price > sum)//Если цена больше денег игрока
        {
            FunctionPanel[0].SetActive(true);
        }
        if(sum >= Price)//Если цена меньше или равно денег игрока
        {
            sum = PlayerPrefs.GetInt("Money") - Price;// определяем общую сумму - цена, получается - сумма + цена =  - него полученные деньги, далее отнимить цена - получаем факт - использование пер-D
            PlayerPrefs.SetInt("Money", sum);//Отправка данных если купли
            Debug.Log("Робит");
            ForSave = 4; //сохраниение пр-А для данного объекта
            PlayerPrefs.SetInt("ForSave", ForSave);//Метод record - передача в БД

            //Вывод кнопок
            Muchine_Gun_Button();
        }
      
    }

    /// <summary>
    /// BuyButton needs at least four entries, in the order AK47, Gun_Hk, GunHk33 and machine gun.
    /// </summary>
    public void Muchine_Gun_Button()
    {
        BuyButton[3].SetActive(true);
    }
    public void ButtonAk47()
    {
        BuyButton[0].SetActive(true);
    }
    public void ButtonGun_hk()
    {
        BuyButton[1].SetActive(true);
    }

    public void Button_GunHk33()
    {
        BuyButton[2].SetActive(true);
    }




    /// <summary>
    /// Closes both message panels, so FunctionPanel needs at least two entries.
    /// </summary>
    public void ErorrShop()
    {
        FunctionPanel[0].SetActive(false);
        FunctionPanel[1].SetActive(false);
    }
}
