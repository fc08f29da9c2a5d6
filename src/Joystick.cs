/*
 * Moves an on-screen stick handle sideways from its start position and reports that offset, scaled
 * to -1..1, in Axis. OnEndDrag snaps the handle back and zeroes Axis, and other scripts reach it
 * through sharedInstan.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Joystick : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public static Joystick sharedInstan;
    public Canvas screenGame;
    public float raggio;
    Vector3 initialPostionBottom;
    public Vector2 Axis;

    public Vector2 axis { get { return Axis; } }
    public float Horizontal { get { return Axis.x; } }
    public bool isMoving { get { return Axis != Vector2.zero; } }
    private void Awake() { sharedInstan = this; }
    void Start()
    {
        initialPostionBottom = transform.position;
    }

    public void OnDrag(PointerEventData point)
    {
      
        Vector2 localPPoint;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(screenGame.transform as RectTransform, 
              point.position, screenGame.worldCamera, out localPPoint);

        // Offset of the pointer, in world units, from where the handle sat at Start.
        Vector2 currentVectorJoystick = (Vector2)screenGame.transform.TransformPoint(localPPoint) - (Vector2)initialPostionBottom;

        currentVectorJoystick.x = Mathf.Clamp(currentVectorJoystick.x, -raggio, raggio);
        // Clamping y to 0..0 locks the stick to the horizontal axis. Example: with raggio 100, a
        // pointer 150 right gives x 100 and Axis (1, 0), and 40 left gives (-0.4, 0).
        currentVectorJoystick.y = Mathf.Clamp(currentVectorJoystick.y, 0, 0);
        
        transform.position = initialPostionBottom + (Vector3)currentVectorJoystick;
        Axis = currentVectorJoystick / raggio;
    }

    public void OnEndDrag(PointerEventData point)
    {
        transform.position = initialPostionBottom;
        Axis = Vector2.zero;
        
       
    }
}
