/*
 * Click-to-move: each mouse press raycasts from the main camera and places a "Point" marker loaded
 * from Resources where the ray hits. Every frame after that, the object walks toward the marker at
 * SPeed units per second while facing it.
 */
using UnityEngine;

public class MovemntingPlayer : MonoBehaviour
{
    public float SPeed;
    private Transform target;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            SetTarget();
        }
        if (target)
        {
            MovePlayer();
        }
    }
    private void SetTarget()
    {

        RaycastHit hit;

        // The Raycast result is not checked. On a miss the out hit stays default with a null
        // collider, and the next check returns on that.
        if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {

        }

        if (hit.collider == null)
        {
            return;
        }
        // Only one marker exists at a time, because the previous one is destroyed before a new one
        // is made.
        if (target)
        {
            Destroy(target.gameObject);
        }
        GameObject point = Instantiate(Resources.Load("Point"), hit.point, Quaternion.identity) as GameObject;
        target = point.transform;
    }

    private void MovePlayer()
    {
        // MoveTowards stops exactly on the marker, but the marker stays, so this keeps running
        // every frame after arrival.
        transform.position = Vector3.MoveTowards(transform.position, target.position, SPeed * Time.deltaTime);
        transform.LookAt(target);
    }
}
