/*
 * After 0.45 seconds, destroys its object and spawns vhlExplosion at the same position and
 * rotation, so one effect leads into the next.
 */
using UnityEngine;

public class ExplosionVhlBehaviour : MonoBehaviour
{
    private float timeBornExplosio;
    public GameObject vhlExplosion;
    private float lifeExplosion = 0.45f;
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
            // Destroy is deferred to the end of the frame, so transform can still be read by the
            // Instantiate below.
            Destroy(gameObject);
            Instantiate(vhlExplosion, transform.position, transform.rotation);
            timeBornExplosio = 0;
        }
    }
}
