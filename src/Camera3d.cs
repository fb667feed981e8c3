/*
 * Keeps the camera at its starting offset from Target, easing after it each frame while
 * Controll.Cam is true.
 */
using UnityEngine;

public class Camera3d : MonoBehaviour
{
    public Transform Target;
    private Vector3 _offset;
    private Vector3 _pos;
    void Start()
    {
        _offset = Target.position - transform.position;
    }

    void LateUpdate()
    {
        if (Controll.Cam == true)
        {
            _pos = Target.transform.position - _offset;
            // Closes 4 × deltaTime of the gap per frame, about 7% at 60 fps.
            transform.position = Vector3.Lerp(transform.position, _pos, 4f * Time.deltaTime);
        }
    }
}
