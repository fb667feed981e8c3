/*
 * Shows one weapon model from Wp, chosen by the static Indnew.Ind: every entry is hidden and the
 * one at that index is shown, so Wp needs at least four entries.
 */
using UnityEngine;
public class ShopNew : MonoBehaviour
{
    public GameObject[] Wp;
    public void Weapon()
    {
        // Values outside 0 to 3 leave all models as they were. Example: Ind 2 ends with only Wp[2]
        // active.
        switch (Indnew.Ind)
        {
            case 0:
                for (int i = 0; i <= Wp.Length - 1; i++)
                {
                    Wp[i].SetActive(false);
                    Wp[0].SetActive(true);
                }
                break;
            case 1:
                for (int i = 0; i <= Wp.Length - 1; i++)
                {
                    Wp[i].SetActive(false);
                    Wp[1].SetActive(true);
                }
                break;
            case 2:
                for (int i = 0; i <= Wp.Length - 1; i++)
                {
                    Wp[i].SetActive(false);
                    Wp[2].SetActive(true);
                }
                break;
            case 3:
                for (int i = 0; i <= Wp.Length - 1; i++)
                {
                    Wp[i].SetActive(false);
                    Wp[3].SetActive(true);
                }
                break;
        }
    }
}
