/*
 * Loads the scene at build index 0 and writes a debug message.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OverGG : MonoBehaviour
{
    public void OverGame()
    {
        SceneManager.LoadScene(0);
        print("no11");
    }
}
