/*
 * Spawns _bot at a random spawn point once per frame until three have been made, then stops.
 */
using UnityEngine;

public class NewTestSpawnZombiee : MonoBehaviour
{
    [SerializeField] GameObject _bot;
    [SerializeField] GameObject[] _object;
    /// <summary>
    /// A static that Start resets, since statics survive scene reloads.
    /// </summary>
    public static int _pointSpawn = 0;
    [SerializeField] bool _stop = true;
    void Start()
    {
        _pointSpawn = 0;
    }
    void Update()
    {
        Spawm();
    }
    public void Spawm()
    {
        if (_stop)
        {
            int index = Random.Range(0, _object.Length);
            Instantiate(_bot, _object[index].transform.position, Quaternion.identity);
            _pointSpawn++;
            if (_pointSpawn >= 3)
            {
                _stop = false;
            }
        }
        // Spawning starts again only when the public static counter falls back to 1 or less. This
        // code only ever raises the counter, so anything that lowers it has to write _pointSpawn.
        if (_stop == false && _pointSpawn <= 1)
        {
            _stop = true;
        }
    }
}
