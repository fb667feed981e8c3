/*
 * ReturnMenu hides every panel in BossPanel; an empty array changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class Shop : MonoBehaviour
{
    public GameObject[] BossPanel;
    public void ReturnMenu()
    {
        for (int i = 0; i <= BossPanel.Length - 1; i++)
        {
            BossPanel[i].SetActive(false);
        }
    }
}
