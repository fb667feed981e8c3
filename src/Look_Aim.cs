using UnityEngine;

public class Look_Aim : MonoBehaviour
{
    [SerializeField] float Dist;
    [SerializeField] float _radius;
    [SerializeField] Transform _zombe;
    [SerializeField] GameObject cube;
    [SerializeField] bool Look_for;
    [SerializeField] Transform tr_player;
    /// <summary>
    /// The player must carry the "Player" tag when this starts.
    /// </summary>
    void Start()
    {
        Look_for = true;
        tr_player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    /// <summary>
    /// Each frame, the player is turned toward the first "Zomb"-tagged object if it is closer than
    /// _radius; while none exists, nothing happens.
    /// </summary>
    public void Down_LookAt()
    {
        GameObject zomb = GameObject.FindGameObjectWithTag("Zomb");
        if (Look_for && zomb != null)
        {
            _zombe = zomb.transform;
            Dist = Vector3.Distance(tr_player.position, _zombe.position);
            if (Dist < _radius)
            {
                tr_player.LookAt(_zombe);
            }
            else
            {
                _zombe = null;
            }
        }
        else
        {
        }
    }
    // Update is called once per frame
    public void Update()
    {
        Down_LookAt();  
    }
}
