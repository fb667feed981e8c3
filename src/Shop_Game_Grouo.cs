/*
 * MaGaZine(id) shows the sprite named Name_Sprite[id] from Resources and the integer pref named
 * Txt_Player_Prefs[id], so both arrays pair up by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop_Game_Grouo : MonoBehaviour
{
    [Header("Указываем имя спрайта из папки Resources")]
    [SerializeField]
    private string[] Name_Sprite;

    [SerializeField]
    private Text txt_point;

    [Header("сам image в который надо изменять")]
    [SerializeField]
    private Image sprite_game;

    private string spriteName;

    [SerializeField]
    private string[] Txt_Player_Prefs;// указать тот же порядок, что и выше

    private string prefsKey;

    public void MaGaZine(int id)
    {
        // Each pass reads index id, not a, so the result matches a single pass. id must be valid
        // in both arrays.
        for (int a = 0; a <= Name_Sprite.Length - 1; a ++)
        {
            spriteName = Name_Sprite[id];
            sprite_game.sprite = Resources.Load<Sprite>(spriteName);
            prefsKey = Txt_Player_Prefs[id];            
        }

         txt_point.text = PlayerPrefs.GetInt(prefsKey).ToString();
    }
}
