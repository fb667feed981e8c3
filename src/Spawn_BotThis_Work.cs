/*
 * Update does nothing, so bots appear only when Spawn_Game_Bot is called. While Go_Sp is set, each
 * call places one bot at a random point, and after two spawns the next call clears Go_Sp and the
 * count without spawning.
 */
using UnityEngine;
public class Spawn_BotThis_Work : MonoBehaviour
{
    [SerializeField]
    private GameObject _Bot;
    [SerializeField]
    private Transform[] _Object3D;
    [SerializeField]
    private int Sp_bot;
    [SerializeField]
    private Work_Point_Bot work_;
    public bool Go_Sp=false;
    public void Update()
    {
        
    }
    public void Spawn_Game_Bot()
    {
        if (Sp_bot>=2)
        {
            Go_Sp = false;
            Sp_bot = 0;
        }
        if (Go_Sp )
        {
            Sp_bot++;
            int a = Random.Range(0, _Object3D.Length);
            Instantiate(_Bot, _Object3D[a].position,Quaternion.identity);
        }
    }
}
