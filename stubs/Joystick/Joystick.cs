// Stand-in for the Joystick Pack asset (Joystick, FloatingJoystick, VariableJoystick): the input
// is (pointer position - joystick position) / radius, clamped to the unit circle, and back to zero
// on pointer up.
using UnityEngine;
using UnityEngine.EventSystems;

public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    /// <summary>Pointer distance, in screen pixels, that gives a full input.</summary>
    public float radius = 100f;

    private Vector2 input = Vector2.zero;

    public float Horizontal
    {
        get { return input.x; }
    }

    public float Vertical
    {
        get { return input.y; }
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 centre = transform.position;
        Vector2 value = (eventData.position - centre) / (radius > 0f ? radius : 1f);
        float magnitude = value.magnitude;
        if (magnitude > 1f)
        {
            value = value / magnitude;
        }
        input = value;
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        input = Vector2.zero;
    }
}

public class FloatingJoystick : Joystick
{
}

public class VariableJoystick : Joystick
{
}
