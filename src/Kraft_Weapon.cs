/*
 * Work_Craft crafts the artefact selected by Id_Craft, which Artefact_Choice.ClicID sets; at the
 * initial -1 nothing happens. An item whose flag string is already saved only prints a message.
 * Otherwise, if both required resources in PlayerPrefs cover the cost, each is reduced, mirrored
 * in the Game_Artefact statics and saved, and the flag is written so ClicID shows the item as
 * made. A shortfall changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;


public class Kraft_Weapon : MonoBehaviour
{
    public int Id_Craft = -1;
    [SerializeField]
    private int One_price;
    [SerializeField]
    private int Two_price;
   
    public void Work_Craft()
    {
        switch(Id_Craft)
        {
            case 0:
                if(PlayerPrefs.GetString("1")=="1")
                {
                    print("NOoo");
                }
               else if(PlayerPrefs.GetInt("One_Mehanic")>=One_price && PlayerPrefs.GetInt("Two_Mehanic")>=Two_price)
                {
                   
                    // Item 0's costs come from the inspector fields; for example, with One_price
                    // 15, a One_Mehanic of 40 leaves 25.
                    Game_Artefact.Game_Artefact_Point = PlayerPrefs.GetInt("One_Mehanic") - One_price;
                    PlayerPrefs.SetInt("One_Mehanic", Game_Artefact.Game_Artefact_Point);
                    Game_Artefact.Game_Artefact_TwoPoint = PlayerPrefs.GetInt("Two_Mehanic") - Two_price;
                    PlayerPrefs.SetInt("Two_Mehanic", Game_Artefact.Game_Artefact_TwoPoint);
                    PlayerPrefs.SetString("1", "1");
                }
                break;
            case 1:
                if (PlayerPrefs.GetString("2") == "2")
                {
                    print("nooooo");
                }
               else if (PlayerPrefs.GetInt("Three_Mehanic") >= 500 && PlayerPrefs.GetInt("four_Mehanic") >= 500)
                {
                    Game_Artefact.Game_Artefact_ThreePoint = PlayerPrefs.GetInt("Three_Mehanic") - 500;
                    PlayerPrefs.SetInt("Three_Mehanic", Game_Artefact.Game_Artefact_ThreePoint);
                    Game_Artefact.Game_Artefact_four= PlayerPrefs.GetInt("four_Mehanic") - 500;
                    PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
                    PlayerPrefs.SetString("2", "2");
                }
                break;
            case 2:
                if (PlayerPrefs.GetString("3") == "3")
                {
                    print("no");
                }
               else if (PlayerPrefs.GetInt("Two_Mehanic") >= 2000 && PlayerPrefs.GetInt("four_Mehanic") >= 2000)
                {
                    // Example: Two_Mehanic 2100 and four_Mehanic 2300 become 100 and 300, and an
                    // exact 2000 in both leaves 0.
                    Game_Artefact.Game_Artefact_TwoPoint= PlayerPrefs.GetInt("Two_Mehanic") - 2000;
                    PlayerPrefs.SetInt("Two_Mehanic", Game_Artefact.Game_Artefact_TwoPoint);
                    Game_Artefact.Game_Artefact_four = PlayerPrefs.GetInt("four_Mehanic") - 2000;
                    PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
                    PlayerPrefs.SetString("3", "3");
                }
                break;
        }
    }
}
