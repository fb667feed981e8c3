/*
 * Applies the saved "Mus" and "Mus1" settings every frame through a linked Music component, using
 * the same rule as Music.Update: 1 means on, any other value means off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OptionsMusic : MonoBehaviour
{
    public Music music;
    private void Start()
    {
        PlayerPrefs.GetInt("Mus");
        PlayerPrefs.GetInt("Mus1");
    }
    private void Update()
    {

        if (PlayerPrefs.GetInt("Mus") == 1)
        {
            music.SetMusicShotTrue();
        }
        else
        {
            music.SetMusicShotFalse();
        }
        // Turning the clip on or off also toggles music.mus_obj, which Music's own setters leave
        // alone.
        if (PlayerPrefs.GetInt("Mus1") == 1)
        {
            music.SetMusicCliTrue();
            music.mus_obj.SetActive(true);
        }
        else
        {
            music.SetMusicClipFalse();
            music.mus_obj.SetActive(false);
        }
    }
}
