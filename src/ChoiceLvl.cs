/*
 * Handles the buttons shown after a wave. The Choice methods add money to the saved "Money" pref,
 * copy it into Controll._money and reload scene 0. The LoadGame methods hide every one of botTwo's
 * choice panels, clear SpawnBotTwo.PointBot and restart spawning with botTwo.point set to 1, 2 or
 * 3. Each method sets Time.timeScale back to 1, so play resumes if it had been paused.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChoiceLvl : MonoBehaviour
{
    /// <summary>
    /// Определён для того чтобы ставить определённую цифру для вывода определённой информаци
    /// </summary>
    public static int IdDamage = 2;//Id для урона

    public SpawnBotTwo botTwo;


    private void Update()
    {

    }

    public void ChoiceOne()
    {
        Time.timeScale = 1f;
        // The sum starts from the saved pref, not from the current Controll._money, so a saved
        // 1200 becomes 1700.
        Controll._money = PlayerPrefs.GetInt("Money") + 500;
        PlayerPrefs.SetInt("Money",Controll._money);
        SceneManager.LoadScene(0);
        botTwo.choice[0].SetActive(false);
    }
    public void ChoiceTwo()
    {
        Time.timeScale = 1f;
        Controll._money = PlayerPrefs.GetInt("Money") + 1000;
        PlayerPrefs.SetInt("Money",Controll._money);
        SceneManager.LoadScene(0);
        botTwo.choice[1].SetActive(false);
    }

    public void ChoiceThree()
    {
        Time.timeScale = 1f;
        Controll._money = PlayerPrefs.GetInt("Money") + 5000;
        PlayerPrefs.SetInt("Money",Controll._money);
        SceneManager.LoadScene(0);
        botTwo.choice[2].SetActive(false);
    }

    public void LoadGame1()
    {
        // Resets the shared bot count before spawning is switched back on.
        SpawnBotTwo.PointBot = 0;
        botTwo.point = 1;
        for(int a = 0; a < botTwo.choice.Length; a ++)
        {
            botTwo.choice[a].SetActive(false);
        }
        botTwo.StopSpawn = false;
        Time.timeScale = 1f;
    }

    public void LoadGame2()
    {
        SpawnBotTwo.PointBot = 0;
        for(int a = 0; a < botTwo.choice.Length; a ++)
        {
            botTwo.choice[a].SetActive(false);
        }
        Time.timeScale = 1f;
        botTwo.StopSpawn = false;
        botTwo.point = 2;
    }

    public void LoadGame3()
    {
        SpawnBotTwo.PointBot = 0;
        Time.timeScale = 1f;
        for(int a = 0; a < botTwo.choice.Length; a ++)
        {
            botTwo.choice[a].SetActive(false);
        }
        botTwo.StopSpawn = false;
        // Unlike LoadGame1 and LoadGame2, this path also grants 5000 money.
        Controll._money = PlayerPrefs.GetInt("Money") + 5000;
        PlayerPrefs.SetInt("Money",Controll._money);
        botTwo.point = 3;
    }
}
