using UnityEngine;
/// <summary>
/// Opens further spawners as Zombe.Point passes set thresholds; spawners once opened stay open.
/// </summary>
public class SpawnLimitsZompe : MonoBehaviour
{
    public GameObject[] Spawn;//массив для хранения кол-во открытия зомби
    // Update is called once per frame
    void Update()
    {
        Limits();
    }
    public void Limits()//работа кода открытия зомби
    {
        // Thresholds are strictly greater than: 15, 55, 75, 90 and 150.
        if (Zombe.Point > 15)//порог открытия
        {
            // Spawn needs at least five entries, since at a count over 150 all five checks pass.
            Spawn[0].SetActive(true);//в массиве зналачем от какого элемента будет работать функция
        }
        if (Zombe.Point > 55)//порог открытия
        {
            Spawn[1].SetActive(true);//в массиве зналачем от какого элемента будет работать функция
        }
        if (Zombe.Point > 75)//порог открытия
        {
            Spawn[2].SetActive(true);//в массиве зналачем от какого элемента будет работать функция
        }
        if (Zombe.Point > 90)//порог открытия
        {
            Spawn[3].SetActive(true);//в массиве зналачем от какого элемента будет работать функция
        }
        if (Zombe.Point > 150)//порог открытия
        {
            Spawn[4].SetActive(true);//в массиве зналачем от какого элемента будет работать функция
        }
    }
}
