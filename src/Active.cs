/*
 * Open_Stock shows AciveObj, hides CloseObj and then deactivates the object that carries this
 * component.
 */
using UnityEngine;

public class Active : MonoBehaviour
{
    [SerializeField]
    private GameObject AciveObj;
    [SerializeField]
    private GameObject CloseObj;
    public void Open_Stock()
    {
        AciveObj.SetActive(true);
        CloseObj.SetActive(false);
        gameObject.SetActive(false);
    }

}
