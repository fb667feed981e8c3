/*
 * MoneyExit credits 100000 Money and 950 each of four_Mehanic and Three_Mehanic, mirrors the new
 * totals in the statics and loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OverMany : MonoBehaviour
{
    public void MoneyExit()
    {
        // Time.timeScale persists across scene loads, so resetting it first keeps the loaded scene
        // from starting paused or slowed.
        Time.timeScale = 1;
        Controll._money = PlayerPrefs.GetInt("Money")+100000;
        PlayerPrefs.SetInt("Money", Controll._money);
        Game_Artefact.Game_Artefact_four = PlayerPrefs.GetInt("four_Mehanic")+950;
        PlayerPrefs.SetInt("four_Mehanic", Game_Artefact.Game_Artefact_four);
        Game_Artefact.Game_Artefact_ThreePoint = PlayerPrefs.GetInt("Three_Mehanic") + 950;
        PlayerPrefs.SetInt("Three_Mehanic", Game_Artefact.Game_Artefact_ThreePoint);
        SceneManager.LoadScene(0);
    }
}
