/*
 * Three buttons each add a fixed reward of 500, 750 or 1000 to the saved "Money" pref, copy it
 * into Controll._money and reload scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChoiceMoney : MonoBehaviour
{

    public void Translator()
    {
        // The reward is added to the pref, so a saved 0 becomes 500.
        Controll._money = PlayerPrefs.GetInt("Money") + 500;
        PlayerPrefs.SetInt("Money",Controll._money);
        SceneManager.LoadScene(0);
    }

    public void Translator1()
    {
        Controll._money =  PlayerPrefs.GetInt("Money") + 750;
        PlayerPrefs.SetInt("Money",Controll._money);
        SceneManager.LoadScene(0);
    }

    public void Translato2()
    {
        Controll._money = PlayerPrefs.GetInt("Money") + 1000;
        PlayerPrefs.SetInt("Money",Controll._money);
        SceneManager.LoadScene(0);
    }
}
