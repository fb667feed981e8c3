/*
 * Drives a menu camera from the distance between the camera and this object. Each frame Update
 * calls Disatnse, which turns on the Zombie_Mebu component once the camera is within 2 units, and
 * at one exact distance branches on Controll_Menu.gloabal_id. Those branches turn the camera about
 * Y, show a panel and back button, or turn back and reshow the shops object. Stop sets the turn
 * direction: outward turns run while it is true, return turns while it is false. While Boleen_Anim
 * is set, the camera is pinned to local_Tr.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Set_Active_Zombie : MonoBehaviour
{
    public Transform Camera;
    [SerializeField] float Dist_Pos;
    [SerializeField] GameObject Zomb;
    [SerializeField] GameObject back_buttons;
    [SerializeField] GameObject Ch_buttins;
    public GameObject Set_active_shops;
    [SerializeField] Zombie_Mebu _Mebu;
    [SerializeField] float speed;
    [SerializeField] Animator animator;
    [SerializeField] GameObject[] array_Panel;
    [SerializeField] float Speed_rotate;
    [SerializeField] GoGame goGame;
    public static bool Boleen_Anim;
    public bool start;
    /// <summary>
    /// Static and shared by every instance; Start replaces it with an empty list, and local_Tr only
    /// ever reads element 0, the earliest recorded position.
    /// </summary>
    public static List<Vector3> Pos_camera;
    [SerializeField] bool Stop;
    [SerializeField] static Vector3 local_Tr;

    private void Start()
    {
        Pos_camera = new List<Vector3>();
    }
    IEnumerator ClearStopLater()
    {
        yield return new WaitForSeconds(2f);
        Stop = false;
    }
    public void Buttons_Time()
    {
        Ch_buttins.SetActive(true);
    }
    IEnumerator Set_Active_ButtonsTime()
    {
        yield return new WaitForSeconds(16f);
        Buttons_Time();
    }
    public void Game_Buttons()
    {
        goGame.SetActiveMenuCh();
    }
  public void Disatnse()
    {
        // Recomputed every frame from world positions; everything below is gated by the 2-unit
        // threshold.
        Dist_Pos = Vector3.Distance(Camera.position, this.transform.position);
        if (Dist_Pos <= 2f)
        {
            _Mebu.GetComponent<Zombie_Mebu>().enabled = true;
            // The panel logic below runs only on frames where the distance is this float, up to
            // rounding.
            if (Mathf.Approximately(Dist_Pos, 0.6824223f))
            {
                Ch_buttins.SetActive(true);
                animator.enabled = false;
                switch (Controll_Menu.gloabal_id)
                {
                    case -1:
                        break;
                    case 0:
                        if (Dist_Pos <= 1)
                        {
                            // While start is false, each qualifying frame appends another
                            // position, but local_Tr keeps taking element 0.
                            if (start == false)
                            {
                                Pos_camera.Add(Camera.position);
                                local_Tr = Pos_camera[0];
                            }
                            else
                            {
                                Set_active_shops.SetActive(true);

                            }
                        }
                        break;
                    case 1:
                        animator.enabled = false;
                        if (Stop)
                        {
                            // Turns 40 degrees per second about Y, scaled by frame time so speed
                            // doesn't depend on frame rate.
                            Camera.Rotate(0, 40 * Time.deltaTime, 0);
                        }
                        // rotation.y is the quaternion's y component, not an angle: for a pure Y
                        // turn it equals sin(angle/2), so 0.6 is reached near 73.7 degrees, about
                        // 1.8 seconds from zero at 40 degrees per second.
                        if (Camera.rotation.y >= 0.6f)
                        {
                            // Clearing Stop ends this turn and leaves the flag as cases 4 and 5
                            // need it to turn back.
                            Stop = false;
                            Id_Array();
                            back_buttons.SetActive(true);
                        }
                        break;
                    case 2:
                        animator.enabled = false;
                        if (Stop)
                        {
                            Camera.Rotate(0, -40 * Time.deltaTime, 0);
                        }
                        // Mirror of case 1, about 73.7 degrees the other way.
                        if (Camera.rotation.y <= -0.6f)
                        {
                            Stop = false;
                            Id_Array();
                            back_buttons.SetActive(true);
                        }

                        break;
                    case 3:
                        animator.enabled = false;
                        break;
                    case 4:
                        animator.enabled = false;
                        if (Stop == false)
                        {
                            Camera.Rotate(0, 40 * Time.deltaTime, 0);
                            for(int i = 0; i <= array_Panel.Length - 1;i++)
                            {
                                array_Panel[i].SetActive(false);
                            }
                        }
                        // Once the y component reaches zero the camera faces forward again;
                        // Id_Array_Set_Active sets Stop, which halts this turn and re-arms the
                        // outward turns.
                        if (Camera.rotation.y >= 0f)
                        {
                            Set_active_shops.SetActive(true);
                            Id_Array_Set_Active();
                        }
                        break;
                    case 5:
                        animator.enabled = false;
                        if (Stop == false)
                        {
                            back_buttons.SetActive(false);
                            Camera.Rotate(0, -40 * Time.deltaTime, 0);
                            for (int i = 0; i <= array_Panel.Length - 1; i++)
                            {
                                array_Panel[i].SetActive(false);
                            }
                            
                        }
                        if (Camera.rotation.y <= 0f)
                        {
                            Set_active_shops.SetActive(true);
                            Id_Array_Set_Active();
                        }
                        break;
                }

            }
        }
        if(Boleen_Anim == true)
        {
            animator.enabled = false;
        }
    }
    public void Update()
    {
        Disatnse();
        if(Boleen_Anim == true)
        {
            // Runs after Disatnse each frame and pins only position, so rotations applied there
            // still take effect.
            Camera.position = local_Tr;
        }
    }
    /// <summary>
    /// Hides every panel, shows the one at index Controll_Menu.gloabal_id and hides the shops
    /// object; the id must be a valid index into array_Panel.
    /// </summary>
    public void Id_Array()
    {
        for (int i = 0; i <= array_Panel.Length - 1; i++)
        {
            array_Panel[i].SetActive(false);
            array_Panel[Controll_Menu.gloabal_id].SetActive(true);
            Set_active_shops.SetActive(false);
            
        }
    }
    public void Id_Array_Set_Active()
    {
        Stop = true;
    }
}
