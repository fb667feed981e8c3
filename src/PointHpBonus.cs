/*
 * A pickup that adds to Controll.HpBonus when the "Player" collider touches it, then destroys
 * itself. SelectionHp spends one bonus for a quarter of health.
 */
using UnityEngine;
using UnityEngine.UI;

public class PointHpBonus : MonoBehaviour
{
    [SerializeField] Text textHp;
    public Controll controll;

    public void Update()
    {
       
    }
    void Start()
    {
        // Finds the Controll on the object named "Robot Kyle", replacing any reference set in the
        // inspector.
        controll = GameObject.Find("Robot Kyle").GetComponent<Controll>();
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            controll.HpBonus++;
            textHp.text = controll.HpBonus.ToString();
            Destroy(gameObject);
        }
    }
    public void SelectionHp()
    {
        if (controll.HpBonus > 0)
        {
            controll.HpBonus -= 1;
            textHp.text = controll.HpBonus.ToString();
            // Hp can go above 1 here, and Controll.Body caps it back to 1 on its next Update.
            controll.Hp += 0.25f;
        }
    }
}
