using UnityEngine;
public class LookAt : MonoBehaviour
{
    [SerializeField]
    private Transform target;

    // Update is called once per frame
    void Update()
    {
        // The camera is looked up by tag every frame, so the view faces whichever camera is
        // current.
        target = GameObject.FindGameObjectWithTag("MainCamera").transform;
        transform.LookAt(target.position);
    }
}
