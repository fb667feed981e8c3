/*
 * Declares no members; adding it to an object changes nothing at run time.
 */
using UnityEngine;
public class Lvl : MonoBehaviour
{
}
