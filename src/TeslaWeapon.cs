/*
 * Shooting turns on the fulmini object. For the next delay seconds (4), Update spawns a
 * colliderAirDX or colliderAirSX prefab at boccaDaFuoco1 every frame, depending on the player's
 * facing, and ZeroWater ends the burst.
 */
using UnityEngine;

public class TeslaWeapon : MonoBehaviour
{
    
    public GameObject fulmini;
    public GameObject boccaDaFuoco1;
    public float timePassed;
    public int i;
    private int a;
    private float delay=4;
    // Update is called once per frame
    void Update()
    {
        timePassed += Time.deltaTime;
        
        // This spawns one instance per frame, so at 60 frames per second a full burst creates
        // about 240.
        if (PlayerControll.sharedinstance.i && i==1)
        {
             Instantiate(Resources.Load("colliderAirDX"),boccaDaFuoco1.transform.position, this.transform.rotation);
        }else if (!PlayerControll.sharedinstance.i && i==1)
        {
            Instantiate(Resources.Load("colliderAirSX"),boccaDaFuoco1.transform.position, this.transform.rotation);
        }
        if (timePassed >= delay)
        {
            ZeroWater();
        }
    }

    public void Shooting()
    {
        i = 1;
        fulmini.SetActive(true);
        timePassed = 0;
    }

    public void ZeroWater()
    {
        i = 0;
        fulmini.SetActive(false);
    }
}
