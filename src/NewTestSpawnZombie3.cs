using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Spawns a bot per frame until three have been spawned, then checks the count again.
/// </summary>
public class NewTestSpawnZombie3 : MonoBehaviour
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
            // The upper bound is exclusive, so the last spawn point in _object is never used.
            int a = Random.Range(0, _object.Length - 1);
            Instantiate(_bot, _object[a].transform.position, Quaternion.identity);
            _pointSpawn1++;
            if (_pointSpawn1 >= 3)
            {
                _stop = false;
            }
        }

        // Because the threshold is three, this condition is already true right after the stop at
        // three.
        if (!_stop && _pointSpawn1 <= 3)
        {
            // Spawning therefore switches straight back on at a count of exactly three.
            _stop = true;
        }
    }
}
