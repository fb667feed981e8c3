/*
 * Asks Unity every frame to destroy Bullet after a five-second delay.
 */
using UnityEngine;

public class Destroyy : MonoBehaviour
{
    public GameObject Bullet;
    
    void Update()
    {
        Destroy(Bullet, 5);
    }
}
