using UnityEngine;

/// <summary>
/// UFO moving right, then left.
/// </summary>
public class UfoBehaviour : MonoBehaviour
{
    private float timePassedSinceLast;
    Rigidbody2D ufo;
    
    private float ufoSpeed = 2f;
    void Awake()
    {
        ufo = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        movimento();
    }
    void movimento()
    {
        // The threshold is redrawn every frame and the timer never resets. Between 0.8 s and 3.2 s
        // the direction can flip frame to frame, and after 3.2 s it always moves left.
        float ufoway = Random.Range(0.8f, 3.2f);
        timePassedSinceLast += Time.deltaTime;
        if(timePassedSinceLast <= ufoway)
        {
            ufo.velocity = new Vector2(ufoSpeed, ufo.velocity.y);
        }
        else
        {
            ufo.velocity = new Vector2(-ufoSpeed, ufo.velocity.y);
        }
    }
}
