/*
 * Shows an artefact weapon chosen by id and equips it if it is unlocked. Choice_Weapon must run
 * first. It stores the id in GLobal_id, swaps the image and shows whether the matching pref is
 * set. Buy_Weapon then reads GLobal_id to set TrueWeapon.Id, which the bots' damage switches use
 * to pick damage per hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop_Game_Artefact : MonoBehaviour
{
    [SerializeField]
    private Image Sprite;

    [SerializeField]
    private string[] name_Spite;

    [SerializeField]
    private string[] Player_Prefs;

    [SerializeField]
    private Text Weapon_text;

    [SerializeField]
    private int GLobal_id;

    /// <summary>
    /// id must index name_Spite. Ids above 2 change only the image and leave the text as it was.
    /// </summary>
    public void Choice_Weapon(int id)
    {
        GLobal_id = id;
        Sprite.sprite = Resources.Load<Sprite>(name_Spite[id]);
        switch (id)
        {
            case 0:
                // A weapon is unlocked only when the string pref "1" holds exactly "1". Ids 1 and
                // 2 check keys "2" and "3" the same way.
                if(PlayerPrefs.GetString("1") == "1")
                {
                    Weapon_text.text = "Put on";
                }
                else
                {
                    Weapon_text.text = "not done";
                }
                break;

            case 1:
                if(PlayerPrefs.GetString("2") == "2")
                {
                    Weapon_text.text = "Put on";
                }
                else
                {
                    Weapon_text.text = "not done";
                }
                break;

            case 2:
                if(PlayerPrefs.GetString("3") == "3")
                {
                    Weapon_text.text = "Put on";
                }
                else
                {
                    Weapon_text.text = "not done";
                }
                break;
        }

  
    }
   

    public void Buy_Weapon()
    {
        switch (GLobal_id)
        {
            case 0:
                // A locked weapon changes nothing here. An unlocked one clears Odet.Start, sets
                // GoGame.Go to 1 and equips id 5.
                if(PlayerPrefs.GetString("1") == "1")
                {
                    Odet.Start = false;
                    GoGame.Go = 1;

                    Weapon_text.text = "Hopefully";
                    TrueWeapon.Id = 5;
                }
                break;

            case 1:
                if(PlayerPrefs.GetString("2") == "2")
                {
                    Odet.Start = false;
                    GoGame.Go = 1;

                    Weapon_text.text = "Hopefully";
                    TrueWeapon.Id = 4;
                }
            break;

            case 2:
                if(PlayerPrefs.GetString("3") == "3")
                {
                    Odet.Start = false;
                    GoGame.Go = 1;

                    Weapon_text.text = "Hopefully";
                    // Id 6 is the top row of the bots' damage tables, for example 6 per hit in
                    // Bot_FoLvl against 0.5 for id 0.
                    TrueWeapon.Id = 6;
                }
                break;
        }
    }
}
