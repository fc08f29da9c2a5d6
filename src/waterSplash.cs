/*
 * Shows a splash object briefly when a Player- or Enemy-tagged collider enters the water trigger.
 */
using UnityEngine;

public class waterSplash : MonoBehaviour
{
    public GameObject splash;
    public float timePassedSinceLast;
    public float durationEffect = 0.05f;
    // Start is called before the first frame update
    void Start()
    {
        splash.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Each entry resets the timer, so with durationEffect at 0.05 the splash hides about 0.05
        // s after the last entry. After that, Update keeps calling SetActive(false) every frame.
        timePassedSinceLast += Time.deltaTime;
        if(timePassedSinceLast >= durationEffect)
        {
            splash.SetActive(false);
        }
    }
    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if(otherCollider.tag == "Player")
        {
            splash.SetActive(true);
            timePassedSinceLast = 0;
        }
        if (otherCollider.tag == "Enemy")
        {
            splash.SetActive(true);
            timePassedSinceLast = 0;
        }
    }
}
