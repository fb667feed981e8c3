/*
 * Spawns one _bot per frame at a random point from _object until the static _pointSpawn1 reaches
 * three. It resumes only after that counter drops to one or less, and Start resets it to zero.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class NewTestSpawnZombie1 : MonoBehaviour
{
    [SerializeField]
    private GameObject _bot;
    [SerializeField]
    private GameObject[] _object;
    public static int _pointSpawn1;
    [SerializeField]
    private bool _stop = true;
    // Start is called before the first frame update
    void Start()
    {
        _pointSpawn1 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Spawm();
    }
    public void Spawm()
    {
        if (_stop)
        {
            int a = Random.Range(0, _object.Length);
            Instantiate(_bot, _object[a].transform.position, Quaternion.identity);
            _pointSpawn1++;
            if (_pointSpawn1 >= 3)
            {
                _stop = false;
            }
        }

        // At a count of two the spawner stays paused.
        if (!_stop && _pointSpawn1 <= 1)
        {
            _stop = true;
        }
    }
}
