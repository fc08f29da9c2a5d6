/*
 * Spawns an air collider prefab at the muzzle on every frame while active, picking the prefab from
 * the player's direction flag, and switches itself off three seconds after Shooting.
 */
using UnityEngine;

public class AirCannon : MonoBehaviour
{
    public GameObject air;
    public GameObject boccaDaFuoco1;
    public float timePassed;
    private float delay=3;
    public int i;

    int a;

    // Update is called once per frame
    void Update()
    {
        timePassed += Time.deltaTime;
        // i is 1 only between Shooting and ZeroWater, and in that window one collider is spawned
        // per frame.
        if (PlayerControll.sharedinstance.i == true && i == 1)
        {
            Instantiate(Resources.Load("colliderAirDX"), boccaDaFuoco1.transform.position, transform.rotation);
        }
        else if (PlayerControll.sharedinstance.i == false && i == 1)
        {
            Instantiate(Resources.Load("colliderAirSX"), boccaDaFuoco1.transform.position, transform.rotation);
        }
            // Shooting resets timePassed to 0, so calling it again while active extends the blast
            // to three seconds from the latest call.
            if (timePassed >= delay)
        {
            ZeroWater();

        }
    }
    public void Shooting()
    {
        i = 1;
        air.SetActive(true);
        timePassed = 0;
    }
    public void ZeroWater()
    {
        i = 0;
        air.SetActive(false);
    }
}
