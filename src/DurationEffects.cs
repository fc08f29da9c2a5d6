/*
 * Destroys its object three seconds after it starts updating, counting frame time in LifeEffects.
 */
using UnityEngine;

public class DurationEffects : MonoBehaviour
{
    private float timeBornEffect;
    private float lifeEffect = 3f;

    // Update is called once per frame
    void Update()
    {
        LifeEffects();
    }
    void LifeEffects()
    {
        timeBornEffect += Time.deltaTime;
        if(timeBornEffect >= lifeEffect)
        {
            Destroy(gameObject);
            timeBornEffect = 0;
        }
    }
}
