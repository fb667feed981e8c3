/*
 * Switches between shop panels by hiding every entry and then showing index 1 or index 0.
 * ArrShopPanel needs at least two entries.
 */
using UnityEngine;

public class NextShop : MonoBehaviour
{
    [SerializeField] GameObject[] ArrShopPanel;
    public void ShopTwoPanel()
    {
        for (int i = 0; i <= ArrShopPanel.Length - 1; i++)
        {
            ArrShopPanel[i].SetActive(false);
            ArrShopPanel[1].SetActive(true);
        }
    }

    public void BackPanelShop()
    {
        for (int i = 0; i <= ArrShopPanel.Length - 1; i++)
        {
            ArrShopPanel[i].SetActive(false);
            ArrShopPanel[0].SetActive(true);
        }
    }
}
