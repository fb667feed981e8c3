using UnityEngine;
using UnityEngine.UI;
public class TxtMany : MonoBehaviour
{
    [SerializeField]
    private Text Many_text;
    // Start is called before the first frame update
    void Start()
    {
        // Restores normal time on load, in case a pause left it at 0.
        Time.timeScale = 1;
    }
    // Update is called once per frame
    void Update()
    {
        // Reloads the saved money every frame, so the label follows purchases made anywhere.
        Controll._money = PlayerPrefs.GetInt("Money");
        Many_text.text = Controll._money.ToString();
    }
}
