using UnityEngine;

/// <summary>
/// Switches between tab panels by index and records the chosen one in _memberLvl, which Start sets
/// to 1.
/// </summary>
public class Elements : MonoBehaviour
{
    public int _memberLvl;
    public GameObject[] SetActiveTab;
    
    void Start()
    {
        _memberLvl = 1;
    }

    /// <summary>
    /// Hides every tab and then shows tab id. id must be a valid index into SetActiveTab, and it is
    /// stored as the current level.
    /// </summary>
    public void Next_idPanel(int id)
    {
        for (int i = 0; i <= SetActiveTab.Length - 1; i++)
        {
            SetActiveTab[i].SetActive(false);
            SetActiveTab[id].SetActive(true);
            _memberLvl = id;
        }
    }

    public void OneChoiceLvl()
    {
        for (int i = 0; i <= SetActiveTab.Length - 1; i++)
        {
            SetActiveTab[i].SetActive(false);
            SetActiveTab[0].SetActive(true);
        }
    }
}
