/*
 * ClicID fills a craft panel for one of three artefacts: fixed resource costs, the player's
 * current amounts read from the PlayerPrefs keys in _prefs, and icons loaded from Resources by
 * Name_art. It also sets kr_weapon.Id_Craft, so Kraft_Weapon.Work_Craft crafts the same item. When
 * Work_Craft has already saved that item's flag string, the panel shows the item as made, sets
 * TrueWeapon.Id and activates Kr_object. Id_Clothe clears the choice and Odet.Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Artefact_Choice : MonoBehaviour
{
    [SerializeField]
    private string[] Name_img;
    [SerializeField]
    private Image icons;
    [SerializeField]
    private Text[] TXT_Mehanic;
    [SerializeField]
    private string[] _prefs;
    [SerializeField]
    private Text[] Txt_Player;
    [SerializeField]
    private string[] Name_art;
    [SerializeField]
    private Image[] Icons_art;
    [SerializeField]
    private Kraft_Weapon kr_weapon;
    [SerializeField]
    private Text txt_But;
    [SerializeField]
    private Text Text_weapon;
    [SerializeField]
    private Text CrafrtingWeapon;
    [SerializeField]
    private int GLobal;
    [SerializeField]
    private GameObject Kr_object;
    [SerializeField]
    private bool ID_Choice;
    public void Update()
    {

    }

    public void Id_Clothe()
    {
        ID_Choice = false;
        Odet.Start = false;
        // The check covers the values 4, 5 and 6 that ClicID assigns to crafted items, not the
        // values 0 to 3 that New_BuyWeapon.Clothe sets.
        if(TrueWeapon.Id>=4)
        {
            CrafrtingWeapon.text = "Clothe";
        }
    }
    public void ClicID(int id)
    {
        GLobal = id;
        ID_Choice = true;
        // Every pass writes the same Name_img[id], so id must be a valid index whenever Name_img
        // has entries; with an empty array the label is left as it was.
        for(int a=0;a<=Name_img.Length-1;a++)
        {
            Text_weapon.text = Name_img[id];
        }
        // Ids other than 0, 1 and 2 match no case, leaving only GLobal, ID_Choice and the label
        // changed.
        switch(id)
        {
            case 0:
                TXT_Mehanic[0].text ="15";
                TXT_Mehanic[1].text = "54";
                Txt_Player[0].text = PlayerPrefs.GetInt(_prefs[0]).ToString();
                Txt_Player[1].text = PlayerPrefs.GetInt(_prefs[1]).ToString();
                Icons_art[0].sprite = Resources.Load<Sprite>(Name_art[0]);
                Icons_art[1].sprite = Resources.Load<Sprite>(Name_art[1]);
                kr_weapon.Id_Craft = 0;
              
                if(ID_Choice)
                {
                    // Kraft_Weapon.Work_Craft stores "1" under key "1" after crafting item 0, so
                    // this branch means the item is already made; items 1 and 2 use "2" and "3"
                    // the same way.
                    if(PlayerPrefs.GetString("1")=="1")
                    {
                        TrueWeapon.Id = 5;
                        Kr_object.SetActive(true);
                        CrafrtingWeapon.text = "Put on";
                        txt_But.text = "Made";
                    }
                    else
                    {
                        txt_But.text = "Create";
                    }
                }
                break;
            case 1:
                TXT_Mehanic[0].text ="500";
                TXT_Mehanic[1].text = "500";
                Txt_Player[0].text = PlayerPrefs.GetInt(_prefs[2]).ToString();
                Txt_Player[1].text = PlayerPrefs.GetInt(_prefs[3]).ToString();
                Icons_art[0].sprite= Resources.Load<Sprite>(Name_art[2]);
                Icons_art[1].sprite = Resources.Load<Sprite>(Name_art[3]);
                kr_weapon.Id_Craft = 1;
                if(PlayerPrefs.GetString("2")=="2")
                {
                    // Crafted item 1 maps to TrueWeapon.Id 4, item 0 maps to 5 and item 2 maps to
                    // 6.
                    TrueWeapon.Id = 4;
                    Kr_object.SetActive(true);
                    CrafrtingWeapon.text = "Put on";
                    txt_But.text = "Made";
                }
                else
                {
                    txt_But.text = "Create";
                }
                    break;
            case 2:
                TXT_Mehanic[0].text = "2000";
                TXT_Mehanic[1].text = "2000";
                // Item 2 reuses the second pref and icon of item 0 and the second of item 1, so
                // _prefs and Name_art need only four entries.
                Txt_Player[0].text = PlayerPrefs.GetInt(_prefs[1]).ToString();
                Txt_Player[1].text = PlayerPrefs.GetInt(_prefs[3]).ToString();
                Icons_art[0].sprite = Resources.Load<Sprite>(Name_art[1]);
                Icons_art[1].sprite = Resources.Load<Sprite>(Name_art[3]);
                kr_weapon.Id_Craft = 2;
                if (PlayerPrefs.GetString("3") == "3")
                {
                    TrueWeapon.Id = 6;
                    Kr_object.SetActive(true);
                    CrafrtingWeapon.text = "Put on";
                    txt_But.text = "Made";
                }
                else
                {
                    txt_But.text = "Create";
                }
                break;

        }
    }
}
