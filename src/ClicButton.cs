using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;

public class ClicButton : MonoBehaviour
{
    [SerializeField]
    private GoGame game;//Ссылка на класс GoGame

    [SerializeField]
    private GameObject[] PanelLaod;//Массив

    [SerializeField]
    private Slider[] slider;//Массив

    [SerializeField]
    private GameObject Button_NaZad;//Ссылка на GameObject

    [SerializeField]
    private Set_Active_Zombie set;//Получение ссылки на класс для управления анмацией
    //Используется механика Корутины
    public void LoadingProgeress(int index)
    {
        //Запуск корутины
        StartCoroutine(LoadWithProgress(index));

        //При нажатии убираются такие объекты
        Button_NaZad.SetActive(false);
        // Set together with the back button hide, before any scene swap happens.
        Set_Active_Zombie.Boleen_Anim = true;

        //Переключатели
        switch (index)
        {
            case 1:
                // Index 1 sets Go to 2, indices 2 and 4 set it to 1, and 3 and 5 leave it
                // unchanged.
                GoGame.Go = 2;
                PanelLaod[0].SetActive(true);
                break;

            case 2:
                GoGame.Go = 1;
                PanelLaod[1].SetActive(true);
                break;

            case 3:
                PanelLaod[2].SetActive(true);
                break;

            case 4:
                GoGame.Go = 1;
                PanelLaod[3].SetActive(true);
                break;

            case 5:
                PanelLaod[4].SetActive(true);
                break;
            
            
        }
     
    }
	
	//Обявление Корутины - здесь собственно при нажатии переносит по нажатиям, сцены
    //В которой есть на определённом объекте навешенный данный clases
    IEnumerator LoadWithProgress(int id)
    {
        // The scene build index equals the button index, and slider[index-1] belongs to it, so
        // both arrays need five entries.
        AsyncOperation async =  SceneManager.LoadSceneAsync(id);//Загрузка сцен по индексу

        while(!async.isDone)// В цикле
        {
            float progress = Mathf.Clamp01(async.progress / 0.2f);// Искусственная плавность
            switch (id)// Переключатели для определённого слайдера  -- В принципе
            {
                case 1:
                slider[0].value = progress;
                break;

                case 2:
                slider[1].value = progress;
                break;

                case 3:
                slider[2].value = progress;
                break;

                case 4:
                slider[3].value = progress;
                break;
                
                case 5:
                slider[4].value = progress;
                break;
            }
            // Waits one frame per step, so the bar is updated on each frame until loading
            // finishes.
            yield return null;
        }
    }
}
