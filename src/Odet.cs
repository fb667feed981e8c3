/*
 * Static state shared across scenes: a Start flag and Id, which Controll.ActiveWp reads to pick
 * the weapon.
 */
using UnityEngine;

public class Odet : MonoBehaviour
{
    public static bool Start = true;
    public static int Id;
}
