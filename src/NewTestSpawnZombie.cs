/*
 * Spawns one _bot per frame at a random point from _object until five have been counted. It then
 * waits until the public static _pointSpawn falls to four or less before spawning again. Start
 * resets the count to zero.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class NewTestSpawnZombie : MonoBehaviour
{
    [SerializeField]
    private GameObject _bot;
    [SerializeField]
    private GameObject[] _object;
    public static int _pointSpawn;
    [SerializeField]
    private bool _stop = true;
    // Start is called before the first frame update
    void Start()
    {
        _pointSpawn = 0;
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
            _pointSpawn++;
            if (_pointSpawn >= 5)
            {
                _stop = false;
            }
        }

        if (!_stop && _pointSpawn <= 4)
        {
            _stop = true;
        }
    }
}
