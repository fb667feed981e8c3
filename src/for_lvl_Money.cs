/*
 * Adds 15000 to the saved "Money" value, mirrors the new total into Controll._money and returns to
 * scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class for_lvl_Money : MonoBehaviour
{
    public void Money()
    {
        Controll._money = PlayerPrefs.GetInt("Money") + 15000;
        PlayerPrefs.SetInt("Money", Controll._money);
        SceneManager.LoadScene(0);
    }
}
