using UnityEngine;
using UnityEngine.EventSystems;

#region Класс AttackAnim
//Класс используется для "Атаки" по нажатию кнопки
public class AttackAnim : MonoBehaviour, IPointerDownHandler, IPointerUpHandler// IPointerDownHandler - тип для события, IPointerUpHandler - тип для события - были получены из #using UnityEngine.EventSystems;
{
    /// <summary>
    /// Source of the animator whose "Attack" flag this button drives.
    /// </summary>
    public Controll controll;// Доступ к классу Controll
    
    //Данное событие является реализацией методов OnPointerDown и OnPointerUp из #IPointerDownHandler и IPointerUpHandler в #using UnityEngine.EventSystems;
    public void OnPointerDown(PointerEventData eventData)//Метод менте данное событие при активации кнопки
    {
        controll.PlAnimator.SetBool("Attack",true);//Дается  команда выполнить условие, по типу "Attack" -- true
                                                    //Аниматор находится в классе Controll, далее по команде = -- PlAnimator --
                                                   //И указываем bool для bool - а   -- bool -- Attack
    }
   
    /// <summary>
    /// Releasing the button clears the flag, so the attack lasts only while the button is held.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)//Метод менте данное событие при не активации кнопки
    {
        controll.PlAnimator.SetBool("Attack",false);//Дается  команда выполнить условие, по типу "Attack" -- false
                                                    //Аниматор находится в классе Controll, далее по команде = -- PlAnimator --
                                                   //И указываем bool для bool - а   -- bool -- Attack
    }
}
#endregion
