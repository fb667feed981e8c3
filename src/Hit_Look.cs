/*
 * Each frame casts a ray from Weapon_Point forward, up to _length_hit units (100 unless set
 * otherwise in the inspector), and stores the hit in _hitShot.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hit_Look : MonoBehaviour
{
    public Transform Weapon_Point;

    [SerializeField]
    RaycastHit _hitShot;
    [Range(10f, 100f)]
    [SerializeField]
    float _length_hit=100;

    public void Update()
    {
        Ray_Target();
    }

    void Ray_Target()
    {
        if(Physics.Raycast(Weapon_Point.position, Weapon_Point.forward, out _hitShot, _length_hit))
        {
           

        }
    }
}
