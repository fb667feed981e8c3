/*
 * Sells four melee weapons: each method compares the money read from PlayerPrefs at Start against
 * a fixed price. On success it writes the reduced balance back and stores an unlock key that
 * TestBag reads later; otherwise it shows errorShop.
 */
using UnityEngine;
public class BuySword : MonoBehaviour
{
    int sum;
    int one = 0;
    int two = 0;
    int three = 0;
    int four = 0;
    [SerializeField]
    private GameObject errorShop;
    void Start()
    {
        sum = PlayerPrefs.GetInt("Money");
    }
    public void ShopFireSword() //функция покупки и сетактив данного меча
    {
        int price = 0;
        if (sum >= price)
        {
            // The balance is re-read from PlayerPrefs and sum is updated as well, so later
            // purchases in the same visit compare against the new balance. Example: with Money
            // 4000, ShopTopor leaves 500, so a following ShopBylova at 1500 shows errorShop.
            sum = PlayerPrefs.GetInt("Money") - price;
            Odet.Start = false;
            PlayerPrefs.SetInt("Money", sum);
            one = 1;
            PlayerPrefs.SetInt("onee", one);
        }
        else
        {
            errorShop.SetActive(true);
        }
    }
    public void ShopBylova()
    {
        int price = 1500;
        if (sum >= price)
        {
            sum = PlayerPrefs.GetInt("Money") - price;
            two = 2;
            PlayerPrefs.SetInt("Money", sum);
            PlayerPrefs.SetInt("twoo", two);
            Odet.Start = false;
        }
        else
        {
            errorShop.SetActive(true);
        }
    }

    public void ShopTopor()
    {
        int price = 3500;
        if (sum >= price)
        {
            sum = PlayerPrefs.GetInt("Money") - price;
            three = 3;
            PlayerPrefs.SetInt("Money", sum);
            PlayerPrefs.SetInt("three3", three);
            Odet.Start = false;
        }
        else
        {
            errorShop.SetActive(true);
        }
    }
    public void ShopWaitSword()
    {
        int price = 2500;
        if (sum >= price)
        {
            sum = PlayerPrefs.GetInt("Money") - price;
            PlayerPrefs.SetInt("Money", sum);
            four = 4;
            PlayerPrefs.SetInt("foor4", four);
            Odet.Start = false;
        }
        else
        {
            errorShop.SetActive(true);
        }
    }
}
