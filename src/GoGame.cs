using UnityEngine;

public class GoGame : MonoBehaviour
{
    /// <summary>
    /// The play mode the scripts set and read: 1 sword, 2 gun.
    /// </summary>
    public static int Go;
    [SerializeField]
    private GameObject MenuCh;

    /// <summary>
    /// Shows the menu's choice.
    /// </summary>
    public void SetActiveMenuCh()
    {
        MenuCh.SetActive(true);
    }
}
