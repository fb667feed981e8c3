using UnityEngine;



#region Класс Audi
/// <summary>
/// Switches the music object from the saved "Mus1" setting on every frame.
/// </summary>
public class Audi : MonoBehaviour
{
    public GameObject Musics;// Доступ к объекту
    private void Update()
    {
        // A value of 1 turns the music on and 2 turns it off; any other value, including an unset
        // key (0), leaves it as it was.
        if(PlayerPrefs.GetInt("Mus1") == 1)//Если Прееференция Mus1 = 1
        {
            Musics.SetActive(true);// Объект с занесённым звуком активировался
        }
        if(PlayerPrefs.GetInt("Mus1") == 2)//Если Прееференция Mus1 = 2
        {
            Musics.SetActive(false);//Объект дезактивировался
        }
    }
}
#endregion
