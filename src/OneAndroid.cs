using UnityEngine;
public class OneAndroid : MonoBehaviour
{
    [SerializeField]
    private Controll _controll;
    // Update is called once per frame
    void Update()
    {
        // Forces GoGame.Go to 2 on every frame while this object is active.
        GoGame.Go = 2;
    }
}
