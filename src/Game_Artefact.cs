/*
 * Static integers hold the last resource totals that the shop, crafting and reward code saved to
 * PlayerPrefs.
 */
using UnityEngine;

public class Game_Artefact : MonoBehaviour
{
  public static int Game_Artefact_TwoPoint;
    public static int Game_Artefact_ThreePoint;
    public static int Game_Artefact_four;
    public static int Game_Artefact_Point = 0;
}
