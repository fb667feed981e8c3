/*
 * Runs a shop of eight items: entries 0 to 3 set Odet.Id, which BossZombeRobot uses to size each
 * hit, and entries 4 to 7 set TrueWeapon.Id 0 to 3. An item counts as owned when its Name_Prefs
 * key holds its own index, which Work_buy writes after charging Money. Update calls Buy_Weapon
 * with the current selection every frame, so the scales and the button pair are refreshed
 * continuously.
 */
using UnityEngine;
using UnityEngine.UI;

public class New_BuyWeapon : MonoBehaviour
{
    [SerializeField]
    private int sum;
   [SerializeField]
    private int _global_ID;
    [SerializeField]
    private string[] Name_Prefs;
    [SerializeField]
    private int[] Price;
    [SerializeField]
    private Text[] status_price;
    [SerializeField]
    private GameObject[] Buttons;
    [SerializeField]
    private GameObject[] id_Buttons_Scale;
    [SerializeField]
    private Text put_on;
    [SerializeField]
    private GameObject No_Maney;
    public void Many_Time_No()
    {
        No_Maney.SetActive(false);
    }

    public void Update()
    {
        Buy_Weapon(_global_ID);
    }
    public void Buy_Weapon(int id_weapon)
    {
        // Only a call with a different id resets the label, so "Clothed" stays while the same item
        // remains selected, including across Update calls.
        if (id_weapon != _global_ID)
        {
            put_on.text = "Put on";
        }
        _global_ID = id_weapon;
        // Every pass applies the same absolute scales, so the result does not depend on the loop;
        // the code needs at least eight entries and an id_weapon from 0 to 7.
        for(int a=0;a<=id_Buttons_Scale.Length-1;a++)
        {
            // Indices 4 to 7 are swords using a smaller base scale; 0 to 3 use scale 1. Both groups
            // go back to their base scale, so only the chosen item stays enlarged.
            if (id_Buttons_Scale[4] == id_Buttons_Scale[id_weapon] || id_Buttons_Scale[5] == id_Buttons_Scale[id_weapon] || id_Buttons_Scale[6] == id_Buttons_Scale[id_weapon] || id_Buttons_Scale[7] == id_Buttons_Scale[id_weapon])
            {
                id_Buttons_Scale[0].transform.localScale = new Vector3(1f, 1f, 1f);
                id_Buttons_Scale[1].transform.localScale = new Vector3(1f, 1f, 1f);
                id_Buttons_Scale[2].transform.localScale = new Vector3(1f, 1f, 1f);
                id_Buttons_Scale[3].transform.localScale = new Vector3(1f, 1f, 1f);
                id_Buttons_Scale[4].transform.localScale = new Vector3(0.25834f, 0.25834f, 0.25834f);
                id_Buttons_Scale[5].transform.localScale = new Vector3(0.25834f, 0.25834f, 0.25834f);
                id_Buttons_Scale[6].transform.localScale = new Vector3(0.25834f, 0.25834f, 0.25834f);
                id_Buttons_Scale[7].transform.localScale = new Vector3(0.25834f, 0.25834f, 0.25834f);
                // The chosen sword is about 1.21 times its base scale, close to the 1.2 used for
                // the first group.
                id_Buttons_Scale[id_weapon].transform.localScale = new Vector3(0.3132012f, 0.3132012f, 0.3132012f);
            }
            else
            {
                id_Buttons_Scale[4].transform.localScale = new Vector3(0.25834f, 0.25834f, 0.25834f);
                id_Buttons_Scale[5].transform.localScale = new Vector3(0.25834f, 0.25834f, 0.25834f);
                id_Buttons_Scale[6].transform.localScale = new Vector3(0.25834f, 0.25834f, 0.25834f);
                id_Buttons_Scale[7].transform.localScale = new Vector3(0.25834f, 0.25834f, 0.25834f);
                id_Buttons_Scale[0].transform.localScale = new Vector3(1f, 1f, 1f);
                id_Buttons_Scale[1].transform.localScale = new Vector3(1f, 1f, 1f);
                id_Buttons_Scale[2].transform.localScale = new Vector3(1f, 1f, 1f);
                id_Buttons_Scale[3].transform.localScale = new Vector3(1f, 1f, 1f);
                id_Buttons_Scale[id_weapon].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            }
        }
       
        // GetInt returns 0 for a missing key, so item 0 counts as owned before any purchase, while
        // other items count only once their index is stored.
        if(PlayerPrefs.GetInt(Name_Prefs[id_weapon]) == id_weapon)
        {
            Buttons[1].SetActive(true);
            Buttons[0].SetActive(false);
            Status_Weapon();

        }
        else
        {
            Buttons[1].SetActive(false);
            Buttons[0].SetActive(true);

        }
    }

    /// <summary>
    /// Each check uses a fixed key name rather than Name_Prefs, so these keys must match the
    /// inspector entries for a bought item's price label to clear; a missing oneSave1 reads 0 and
    /// clears label 0.
    /// </summary>
    public void Status_Weapon()
    {
        if(PlayerPrefs.GetInt("oneSave1")==0)
        {
            status_price[0].text = string.Empty;
        }
        if (PlayerPrefs.GetInt("twoSave2") == 1)
        {
            status_price[1].text = string.Empty;
        }
        if (PlayerPrefs.GetInt("threeSave3") == 2)
        {
            status_price[2].text = string.Empty;
        }
        if (PlayerPrefs.GetInt("forSave4") == 3)
        {
            status_price[3].text = string.Empty;
        }
        if(PlayerPrefs.GetInt("one_Sword4")==4)
        {
            status_price[4].text = string.Empty;
        }
        if (PlayerPrefs.GetInt("Two_Sword5") == 5)
        {
            status_price[5].text = string.Empty;
        }
        if (PlayerPrefs.GetInt("Three_Sword6") == 6)
        {
            status_price[6].text = string.Empty;
        }
        if (PlayerPrefs.GetInt("For_Sword7") == 7)
        {
            status_price[7].text = string.Empty;
        }
    }
    public void Work_buy()
    {
        // Example: Money 1000 and a Price of 300 leave 700 and store the index under the item's
        // key; an equal balance is enough.
        if(PlayerPrefs.GetInt("Money")>=Price[_global_ID])
        {
            sum = PlayerPrefs.GetInt("Money") - Price[_global_ID];
            PlayerPrefs.SetInt("Money", sum);
            PlayerPrefs.SetInt(Name_Prefs[_global_ID], _global_ID);

        }
        else
        {
            No_Maney.SetActive(true);
            Invoke("Many_Time_No", 1f);
        }
    }
    /// <summary>
    /// Status_Weapon runs right after Work_buy, so the bought item's label clears on the same click
    /// rather than on the next Update.
    /// </summary>
    public void Buy()
    {
        Work_buy();
        Status_Weapon();
    }
    /// <summary>
    /// Sword entries 4 to 7 map to TrueWeapon.Id 0 to 3; any id outside 0 to 7 only clears
    /// Odet.Start.
    /// </summary>
    public void Clothe()
    {
        Odet.Start = false;
        switch(_global_ID)
        {
            case 0:
                Odet.Id = 0;
                put_on.text = "Clothed";
                break;
            case 1:
                Odet.Id = 1;
                put_on.text = "Clothed";
                break;
            case 2:
                Odet.Id = 2;
                put_on.text = "Clothed";
                break;
            case 3:
                Odet.Id = 3;
                put_on.text = "Clothed";
                break;   
            case 4:
                TrueWeapon.Id = 0;
                put_on.text = "Clothed";
                break;
            case 5:
                TrueWeapon.Id = 1;
                put_on.text = "Clothed";
                break;
            case 6:
                TrueWeapon.Id = 2;
                put_on.text = "Clothed";
                break;
            case 7:
                TrueWeapon.Id = 3;
                put_on.text = "Clothed";
                break;
        }
    }

   
}
