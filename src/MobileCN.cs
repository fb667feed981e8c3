using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen movement stick: while held, the touch's offset from the stick, divided by Radius and
/// capped at length 1, gives Horizontal and Vertical; release gives 0 and 0.
/// </summary>
public class MobileCN : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    [SerializeField]
    private float Radius = 100;
    private Vector2 _stick;

    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 offset = (eventData.position - (Vector2)transform.position) / Radius;
        _stick = offset.magnitude > 1 ? offset.normalized : offset;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        _stick = Vector2.zero;
    }

    public float Horizontal()
    {
        return _stick.x;
    }

    public float Vertical()
    {
        return _stick.y;
    }
}
