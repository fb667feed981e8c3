/*
 * Static kill counter shared with Up_Door, logged every frame.
 */
using UnityEngine;

public class Work_Point_Bot : MonoBehaviour
{
    public static int Point_Kill = 0;
    public void Update()
    {
        print(Point_Kill);
    }
}
