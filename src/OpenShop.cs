/*
 * Shows shop panels by index: IdScale opens PanelShop[id] and hides PanelShop[3], so at least four
 * panels are needed, and an id of 3 leaves that panel hidden. OnExit hides all panels.
 */
using UnityEngine;
public class OpenShop : MonoBehaviour
{
    [SerializeField]
    private GameObject[] PanelShop;
    GameObject[] Button_sc;
    public void IdScale(int id)
    {
        for (int i = 0; i <= PanelShop.Length - 1; i++)
        {
            PanelShop[id].SetActive(true);
            PanelShop[3].SetActive(false);
        }
    }
    public void OnExit()
    {
        for (int i = 0; i <= PanelShop.Length - 1; i++)
        {
            PanelShop[i].SetActive(false);
        }
    }
}
