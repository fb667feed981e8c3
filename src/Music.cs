/*
 * Applies two saved sound settings every frame. "Mus" controls shot sounds through the static
 * Shot.Music and the icon OffMusic[1]. "Mus1" controls the background clip, mus_obj, the icon
 * OffMusic[0] and the static Fl.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Music : MonoBehaviour
{
    public GameObject clip;
    public GameObject[] OffMusic;
    [SerializeField] public GameObject mus_obj;
    public void Start()
    {
        PlayerPrefs.GetInt("Mus");
        PlayerPrefs.GetInt("Mus1");
    }
    void Update()
    {

        // Only the value 1 means on. 2, or 0 when the key was never saved, means off, so the
        // setters below also write 2 back to the prefs.
        if (PlayerPrefs.GetInt("Mus") == 1)
        {
            SetMusicShotTrue();
        }
        else
        {
            SetMusicShotFalse();
        }
        if (PlayerPrefs.GetInt("Mus1") == 1)
        {
            SetMusicCliTrue();
            mus_obj.SetActive(true);
        }
        else
        {
            SetMusicClipFalse();
            mus_obj.SetActive(false);
        }
    }
    public static bool Fl = true;
    /// <summary>
    /// Button handlers call these setters too. Because each one saves its value, the per-frame
    /// check in Update keeps the chosen state instead of undoing it.
    /// </summary>
    public void SetMusicShotTrue()
    {
        Shot.Music = true;
        OffMusic[1].SetActive(false);
        PlayerPrefs.SetInt("Mus", 1);
    }
    public void SetMusicCliTrue()
    {
        clip.SetActive(true);
        OffMusic[0].SetActive(false);
        Fl = true;
        PlayerPrefs.SetInt("Mus1", 1);
    }

    public void SetMusicShotFalse()
    {
        Shot.Music = false;
        PlayerPrefs.SetInt("Mus", 2);
        OffMusic[1].SetActive(true);
    }
    public void SetMusicClipFalse()
    {
        PlayerPrefs.SetInt("Mus1", 2);
        clip.SetActive(false);
        OffMusic[0].SetActive(true);
        Fl = false;
    }
}
