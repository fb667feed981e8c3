/*
 * Menu loads the scene at build index 0, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Exit_TO_menu : MonoBehaviour
{

    public void Menu()
    {
        SceneManager.LoadScene(0);
    }
}
