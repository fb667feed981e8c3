/*
 * Writes the saved "Money" value to the console every frame.
 */
using UnityEngine;

public class mooney : MonoBehaviour
{
    public int Money;
    
    public void Update()
    {
        Debug.Log(PlayerPrefs.GetInt("Money"));
    }
}
