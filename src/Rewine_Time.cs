using System.Collections.Generic;
using UnityEngine;

public class Rewine_Time : MonoBehaviour
{
    List<Vector3> List_pos;
    [SerializeField] Quaternion rot;
    [Header("Сюда тыкай обьект которому надо откатить время")]
    [SerializeField] Transform Objct;
    [SerializeField] bool Riwene_object_Time = true;
    [Header("Выбери кнопку")]
    [SerializeField] KeyCode key_cobe;
    // Start is called before the first frame update
    void Start()
    {
        rot = transform.rotation;
        List_pos = new List<Vector3>();
    }

    // Update is called once per frame
    void Update()
    {
        Rewine();   
    }

    /// <summary>
    /// Recording adds the position each frame. While the key is held, one entry per frame is
    /// popped and written to the position, so the object walks back through its recorded frames.
    /// </summary>
    public void Rewine()
    {
        if (Riwene_object_Time)
        {
            List_pos.Add(Objct.position);
        }

        if (Input.GetKey(key_cobe))
        {
            Riwene_object_Time = false;
            if (!Riwene_object_Time && List_pos.Count > 0)
            {
                int p = List_pos.Count - 1;

                Objct.position = List_pos[p];

                List_pos.RemoveAt(p);
            }
        }
        
        else
        {
            // Recording restarts on the first frame the key is not held.
            Riwene_object_Time = true;
        }
    }
}
