using UnityEngine;
using UnityEngine.UI;


#region Класс Balance
public class Balance : MonoBehaviour
{
    public Text text;//Получем доступ к тексту

    /// <summary>
    /// Copies the static money value into the label on every frame, so changes show without an
    /// explicit refresh.
    /// </summary>
    public void Update()//Обновляет текст
    {
        text.text = "" + Controll._money;// "" - Это костыль, я таким способом перевожу из Int в string
    }
}
#endregion
