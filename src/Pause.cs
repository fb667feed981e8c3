/*
 * Pause panel buttons: PauseGG freezes time and shows the panel, LoadGG unfreezes and hides it,
 * and ExitGameMenu goes back to scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Pause : MonoBehaviour
{
    public Controll controll;
    public GameObject PanelPause;
    public void PauseGG()
    {
        PanelPause.SetActive(true);
        Time.timeScale = 0;
    }

    public void ExitGameMenu()
    {
        // LoadScene only finishes on the next frame, so the lines after it still run. Restoring
        // timeScale matters because the value carries over into the loaded scene.
        SceneManager.LoadScene(0);
        PanelPause.SetActive(false);
        Time.timeScale = 1f;
        PlayerPrefs.GetInt("Money");

    }

    public void LoadGG()
    {
        
        Time.timeScale = 1f;
        PanelPause.SetActive(false);
    }
}
