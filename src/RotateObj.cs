using UnityEngine;
public class RotateObj : MonoBehaviour
{
    [SerializeField]
    private float y;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        // Spins about the Y axis at y degrees per second, so the turn rate does not depend on
        // frame rate.
        transform.Rotate(new Vector3(0, y * Time.deltaTime, 0));
    }
}
