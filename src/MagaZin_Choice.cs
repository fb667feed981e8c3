/*
 * CLic_Id selects one of four medals: it enlarges that medal's button, shows its sprite and price,
 * and stores the id in GloBal_id. Buy_Sh then charges Money for that medal and adds 500 to one
 * resource count in PlayerPrefs, mirroring the results in the Controll and Game_Artefact statics.
 * A shortfall shows No_shop and hides it again after one second through Invoke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class MagaZin_Choice : MonoBehaviour
{
    [SerializeField]
    private Image Sprits;
    [SerializeField]
    private Text Price_txt;
    [SerializeField]
    private Text Player_Many;
    [SerializeField]
    private int GloBal_id;
    [SerializeField]
    private GameObject No_shop;
    [SerializeField]
    private GameObject[] Buttons_Scale;

    public void Start()
    {
       
    }
    IEnumerator Set_Active()
    {
        yield return new WaitForSeconds(1f);
        No_shop.SetActive(false);
    }

    public void Set_AcTive_Shops()
    {
        No_shop.SetActive(false);
    }
    public void CLic_Id(int id)
    {
        // Each pass resets one button to scale 1 and enlarges the chosen one again, so after the
        // loop only that button is at 1.2. An empty array skips the loop without indexing id.
        for(int a=0;a<=Buttons_Scale.Length-1;a++)
        {
            Buttons_Scale[a].transform.localScale = new Vector3(1f, 1f, 1f);
            Buttons_Scale[id].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
        GloBal_id = id;
        // These prices are repeated as literals in Buy_Sh, so a price change must be made in both
        // places.
        switch(id)
        {
            case 0:
                Sprits.sprite=Resources.Load<Sprite>("medal_01");
                Price_txt.text = "15000";
                break;
            case 1:
                Sprits.sprite = Resources.Load<Sprite>("medal_02");
                Price_txt.text = "35000";
                break;
            case 2:
                Sprits.sprite = Resources.Load<Sprite>("medal_03");
                Price_txt.text = "45000";
                break;
            case 3:
                Sprits.sprite = Resources.Load<Sprite>("medal_05");
                Price_txt.text = "60000";
                break;
        }
    }
    /// <summary>
    /// GloBal_id keeps its inspector value until CLic_Id runs, so a purchase before any selection
    /// charges for that id; ids outside 0 to 3 do nothing.
    /// </summary>
    public void Buy_Sh()
    {
        switch(GloBal_id)
        {
            case 0:
               // A balance equal to the price is enough; exactly 15000 buys it.
               if(15000<=PlayerPrefs.GetInt("Money"))
                {
                    // Example: with 20000 Money, medal 0 leaves 5000 and raises One_Mehanic by
                    // 500; with 10000, the else branch runs.
                    Controll._money = PlayerPrefs.GetInt("Money") - 15000;
                    PlayerPrefs.SetInt("Money", Controll._money);
                    Game_Artefact.Game_Artefact_Point = PlayerPrefs.GetInt("One_Mehanic") + 500;
                    PlayerPrefs.SetInt("One_Mehanic", Game_Artefact.Game_Artefact_Point);
                }
               else
                {
                    No_shop.SetActive(true);
                    // Invoke finds Set_AcTive_Shops by its name string, so renaming that method
                    // means updating every such call.
                    Invoke("Set_AcTive_Shops", 1f);
                }
                break;
            // Medals 1, 2 and 3 feed Two_Mehanic, Three_Mehanic and four_Mehanic in the same way.
            case 1:
                if (35000<=PlayerPrefs.GetInt("Money"))
                {
                    Controll._money=PlayerPrefs.GetInt("Money") - 35000;
                    PlayerPrefs.SetInt("Money", Controll._money);
                    Game_Artefact.Game_Artefact_TwoPoint = PlayerPrefs.GetInt("Two_Mehanic") + 500;
                    PlayerPrefs.SetInt("Two_Mehanic", Game_Artefact.Game_Artefact_TwoPoint);
                }
                else
                {
                    No_shop.SetActive(true);
                    Invoke("Set_AcTive_Shops", 1f);
                }
                break;
            case 2:
                if (45000<=PlayerPrefs.GetInt("Money"))
                {
                    Controll._money = PlayerPrefs.GetInt("Money") - 45000;
                    PlayerPrefs.SetInt("Money", Controll._money);
                    Game_Artefact.Game_Artefact_ThreePoint = PlayerPrefs.GetInt("Three_Mehanic") +500;
                    PlayerPrefs.SetInt("Three_Mehanic", Game_Artefact.Game_Artefact_ThreePoint);
                }
                else
                {
                    No_shop.SetActive(true);
                    Invoke("Set_AcTive_Shops", 1f);
                }
                break;
            case 3:
                if (60000<=PlayerPrefs.GetInt("Money"))
                {
                    Controll._money = PlayerPrefs.GetInt("Money") - 60000;
                    PlayerPrefs.SetInt("Money",Controll._money);
                    Game_Artefact.Game_Artefact_four = PlayerPrefs.GetInt("four_Mehanic") +500;
                    PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
                }
                else
                {
                    No_shop.SetActive(true);
                    Invoke("Set_AcTive_Shops", 1f);
                }
                break;
        }
    }
}
