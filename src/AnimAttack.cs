/*
 * Pressing and releasing this UI element drives the player's attack according to the global
 * GoGame.Go mode. In mode 2 it sets the Shot animator bool, calls shot.Shoting and runs the
 * particle systems. In mode 1 it sets the Sword bool, and any other mode does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AnimAttack : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Controll controll;
    public Shot shot;
    [SerializeField]
    ParticleSystem[] particleSystem;
    public void OnPointerDown(PointerEventData eventData)
    {
        if (GoGame.Go==2)
        {
            controll.PlAnimator.SetBool("Shot", true);
            shot.Shoting();
            for (int a = 0; a <= particleSystem.Length - 1; a++)
            {
                particleSystem[a].Play();
            }
        }
        else if(GoGame.Go==1)
        {
            controll.PlAnimator.SetBool("Sword", true);
           
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if(GoGame.Go==2)
        {
            controll.PlAnimator.SetBool("Shot", false);
            // Release clears only the bool of the current mode, so if Go changes between press and
            // release, the bool set on press stays on.
            shot.StartShot = false;
            shot.ShootTimer = 0f; 
            for (int a = 0; a <= particleSystem.Length - 1; a++)
            {
                particleSystem[a].Stop();
               
            }

        }
        else if(GoGame.Go==1)
        {
            controll.PlAnimator.SetBool("Sword", false);
            
        }
    }
}
