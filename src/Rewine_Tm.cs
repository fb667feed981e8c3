/*
 * Raises the object along its local up axis at speed units per second and records every position
 * until its world y passes 9.81. After that, each frame puts it back at the last recorded
 * position, holding it there.
 */
using System.Collections.Generic;
using UnityEngine;
public class Rewine_Tm : MonoBehaviour
{
    [SerializeField]
    private float speed;
    private List<Vector3> pos_ls;
    [SerializeField]
    private bool Rw_tm = true;
    // Start is called before the first frame update
    void Start()
    {
        pos_ls = new List<Vector3>();
    }
    // Update is called once per frame
    void Update()
    {
        Riwn();
    }
    public void Riwn()
    {
        if (Rw_tm)
        {
            transform.Translate(Vector3.up * speed * Time.deltaTime);
            pos_ls.Add(transform.position);
            if (transform.position.y > 9.81f)
            {
                Rw_tm = false;
            }
        }
        else if (!Rw_tm && pos_ls.Count > 0)
        {
            int a = pos_ls.Count - 1;
            transform.position = pos_ls[a];
        }
    }
}
