/*
 * Destroys an explosion object after lifeExplosion seconds of frame time; the default is 0.5 and
 * can be changed in the Inspector.
 */
using UnityEngine;

public class ExplosionBehaviour : MonoBehaviour
{
    public float timeBornExplosio = 0;
    public float lifeExplosion = 0.5f;
    // Update is called once per frame
    void Update()
    {
        LifeExplosion();
    }
    void LifeExplosion()
    {
        timeBornExplosio += Time.deltaTime;
        if(timeBornExplosio>= lifeExplosion)
        {
            Destroy(gameObject);
            timeBornExplosio = 0;
        }
    }
}
