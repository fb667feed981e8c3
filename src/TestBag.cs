/*
 * Every frame it resets the time scale to normal, sets the animator flag a, and re-unlocks each
 * gun and sword whose purchase key is stored in PlayerPrefs with its expected value.
 */
using UnityEngine;
public class TestBag : MonoBehaviour
{
    public Buy buy;
    public SetActiveWeapon weapon;
    [SerializeField]
    private Animator animator;
    // Update is called once per frame
    public void Update()
    {
        Time.timeScale = 1;
        animator.SetBool("a", true);
        if (PlayerPrefs.GetInt("OneSave") == 1)
        {
            buy.ButtonAk47();
        }
        if (PlayerPrefs.GetInt("TwoSave") == 2)
        {
            buy.ButtonGun_hk();
        }
        if (PlayerPrefs.GetInt("ThreeSave") == 3)
        {
            buy.Button_GunHk33();
        }
        if (PlayerPrefs.GetInt("ForSave") == 4)
        {
            buy.Muchine_Gun_Button();
        }
        // These keys and values match what BuySword writes; for example, ShopTopor stores three3 =
        // 3, so ToporOpen is called here on every frame after that.
        if (PlayerPrefs.GetInt("onee") == 1)
        {
            weapon.FireSwordOpen();
        }
        if (PlayerPrefs.GetInt("twoo") == 2)
        {
            weapon.BylovaOpen();
        }
        if (PlayerPrefs.GetInt("three3") == 3)
        {
            weapon.ToporOpen();
        }
        if (PlayerPrefs.GetInt("foor4") == 4)
        {
            weapon.SwordWaitOpen();
        }
    }
}
