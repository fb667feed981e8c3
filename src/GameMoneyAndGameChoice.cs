/*
 * Stops play at set scores to show a choice panel, and resumes when the player picks NextGame.
 * PanelChoice needs four entries, for scores 50, 100, 150 and 152. StartMoneyGame is a static flag
 * that goes false once the score reaches 153.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMoneyAndGameChoice : MonoBehaviour
{
    [SerializeField] bool _activePane = true;
    IEnumerator ActivatePanel()
    {
        yield return new WaitForSeconds(0.1f);
        _activePane = true;
    }
    
    public GameObject[] PanelChoice;
    public static bool StartMoneyGame = true;

    public static int MoneyGaming;

    public Controll controll;

    public void Update()
    {
        Choice();
        if (Zombe.Point >= 153)
        {
            StartMoneyGame = false;
        }
    }
    /// <summary>
    /// Matches only the exact scores 50, 100, 150 and 152, opening that panel and setting timeScale
    /// to 0. This runs every frame, so the panel keeps being shown until NextGame moves the score
    /// past the threshold.
    /// </summary>
    public void Choice()
    {
        switch (Zombe.Point)
        {
            case 50:
                PanelChoice[0].SetActive(true);
                Time.timeScale = 0;
                break;
            case 100:
                PanelChoice[1].SetActive(true);
                Time.timeScale = 0;
                break;
            case 150:
                PanelChoice[2].SetActive(true);
                Time.timeScale = 0;
                break;
            case 152:
                PanelChoice[3].SetActive(true);
                Time.timeScale = 0;
                break;
        }
    }
    /// <summary>
    /// Adds one kill and one point on every call. If the new score is just past a threshold it
    /// hides that panel and sets timeScale back to 1. For example, at score 50 one call makes 51,
    /// closes PanelChoice[0] and resumes play. At 152 it makes 153 and also clears StartMoneyGame.
    /// </summary>
    public void NextGame()
    {
        controll.KIllSum += 1;
        Zombe.Point += 1;

        switch (Zombe.Point)
        {
            case 51:
                PanelChoice[0].SetActive(false);
                Time.timeScale = 1;
                if (Zombe.Point > 51)
                {
                    PanelChoice[0].SetActive(false);
                }
                break;
            case 101:
                PanelChoice[1].SetActive(false);
                Time.timeScale = 1;
                if (Zombe.Point > 101)
                {
                    PanelChoice[1].SetActive(false);
                }
                break;
            case 151:
                PanelChoice[2].SetActive(false);
                Time.timeScale = 1;
                if (Zombe.Point > 151)
                {
                    PanelChoice[2].SetActive(false);
                }
                break;
            case 153:
                PanelChoice[3].SetActive(false);
                StartMoneyGame = false;
                Time.timeScale = 1;
                if (Zombe.Point > 153)
                {
                    PanelChoice[3].SetActive(false);
                }
                break;
        }
    }
}
