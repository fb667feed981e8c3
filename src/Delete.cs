using UnityEngine;

public class Delete : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Repeated calls each schedule a removal, so the object goes about 3 seconds after its
        // first Update.
        Destroy(gameObject, 3);
    }
}
