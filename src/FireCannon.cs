/*
 * Fires a stream while i is 1: every frame it spawns a right- or left-facing collider prefab from
 * Resources at the muzzle, chosen by the player's facing flag. Shooting turns on the stream and
 * the fire visual and restarts the timer. After three seconds, Update calls ZeroWater to stop
 * both.
 */
using UnityEngine;

public class FireCannon : MonoBehaviour
{
    public GameObject fire;
    public GameObject boccaDaFuoco1;
    public float timePassed;
    public int i = 0;
    int a = 0;
    private float delay = 3f;
   
    private void Update()
    {
        timePassed += Time.deltaTime;
        if(PlayerControll.sharedinstance.i && i == 1)
        {
            Instantiate(Resources.Load("colliderDX"), boccaDaFuoco1.transform.position, transform.rotation);
        }
        else if(PlayerControll.sharedinstance.i == false && i == 1)
        {
            Instantiate(Resources.Load("colliderSX"), boccaDaFuoco1.transform.position, transform.rotation);
        }
      if(timePassed >= delay)
        {
            ZeroWater();
        }
    }
    public void Shooting()
    {
            i = 1;
            fire.SetActive(true);
            timePassed = 0;
       
        }
    public void ZeroWater()
    {
        i = 0;
        fire.SetActive(false);
    }
}
