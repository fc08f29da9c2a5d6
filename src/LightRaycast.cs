/*
 * Flashes a light object on a four-second loop. When the timer reaches 4 s, the light turns on and
 * the timer resets; 0.55 s later it turns off again. Awake publishes the instance through
 * sharedInstance.
 */
using UnityEngine;

public class LightRaycast : MonoBehaviour
{
    public static LightRaycast sharedInstance;
    bool i = false;
    public float timePassedSinceLast;



    private float delaySpawn = 4f;
    public GameObject light;
    private float lightAct = 0.55f;
    void Awake()
    {
        sharedInstance = this;
    }

    // Update is called once per frame
    void Update()
    {
        DelayLight();
     
    }
    public void DelayLight()
    {
        timePassedSinceLast += Time.deltaTime;
      
        if (timePassedSinceLast >= lightAct)
        {
            light.SetActive(false);
            
        }
        if (timePassedSinceLast >= delaySpawn)
        {
            light.SetActive(true);
            timePassedSinceLast = 0;
        }
    }
}
