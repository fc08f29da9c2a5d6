using UnityEngine;

/// <summary>
/// UFO moving right, then left, back and forth.
/// </summary>
public class UfoBehaviour : MonoBehaviour
{
    private float timePassedSinceLast;
    Rigidbody2D ufo;
    
    private float ufoSpeed = 2f;
    private float ufoway;
    void Awake()
    {
        ufo = GetComponent<Rigidbody2D>();
        ufoway = Random.Range(0.8f, 3.2f);
    }

    // Update is called once per frame
    void Update()
    {
        movimento();
    }
    void movimento()
    {
        // Each leg lasts ufoway seconds to the right and as long back to the left; then the timer
        // restarts with a new ufoway.
        timePassedSinceLast += Time.deltaTime;
        if(timePassedSinceLast <= ufoway)
        {
            ufo.velocity = new Vector2(ufoSpeed, ufo.velocity.y);
        }
        else
        {
            ufo.velocity = new Vector2(-ufoSpeed, ufo.velocity.y);
        }
        if(timePassedSinceLast >= 2 * ufoway)
        {
            timePassedSinceLast = 0;
            ufoway = Random.Range(0.8f, 3.2f);
        }
    }
}
