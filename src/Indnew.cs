/*
 * Button handlers that store 0 to 3 in the static Ind for other scripts to read.
 */
using UnityEngine;

public class Indnew : MonoBehaviour
{
    public static int Ind;
    public void One()
    {
        Ind = 0;
    }
    public void Two()
    {
        Ind = 1;
    }
    public void Three()
    {
        Ind = 2;
    }
    public void Foo()
    {
        Ind = 3;
    }
}
