/*
 * Fires alternating bullets from two muzzles during a timed burst. Shooting opens a burst when the
 * cooldown has run out. Update advances the timers, spawns bullets in the direction given by
 * PlayerControll's flag i, and closes the burst and hides the fire object once delayShot seconds
 * have passed since it opened.
 */
using UnityEngine;

public class Gatling : MonoBehaviour {
    public GameObject boccaDaFuoco;
    public GameObject boccaDaFuoco2;
    public GameObject fire;
    private int burst;
    /// <summary>
    /// Serves as both the burst length and the cooldown: with 3, a burst opened at time 0 ends at 3
    /// s, when Shooting is accepted again.
    /// </summary>
    public float delayShot = 3f;
    private float timePassedSinceLast;
    private int muzzle;
    private float timedelayBullet;

    void Start () {
        // Starting full lets the first Shooting call open a burst at once.
        timePassedSinceLast = delayShot;
        burst = 0;
        
    }
	
	void Update ()
	{
        timePassedSinceLast += Time.deltaTime;
        // Both fire methods run before the end-of-burst check, so the frame that reaches delayShot
        // can still spawn a bullet.
        Bullet();
        Buller2();
	   
        if (burst>0)
        {
            timedelayBullet += Time.deltaTime;
        }

        if(timePassedSinceLast>= delayShot)
        {
            burst = 0;
            fire.SetActive(false);
        }
	}

    public void Shooting()
    {
        if (timePassedSinceLast >= delayShot)
        {
            burst = 1;
            fire.SetActive(true);
            timePassedSinceLast = 0;
        }
      
    }

    private void Bullet()
    {
        if( PlayerControll.sharedinstance.i && burst == 1)
        {
            // muzzle alternates: first at 0.2 s, second at 0.4 s, then the timer restarts,
            // giving one shot per muzzle every 0.4 s.
            if (timedelayBullet >= 0.2f && muzzle == 0)
            {
                Instantiate(Resources.Load("BulletRight"), boccaDaFuoco.transform.position, transform.rotation);

                muzzle = 1;
            }
            if (timedelayBullet >= 0.4f && muzzle == 1)
            {
                Instantiate(Resources.Load("BulletRight"), boccaDaFuoco2.transform.position, transform.rotation);

                muzzle = 0;
                timedelayBullet = 0;
            }
        }
        
    }
    private void Buller2()
    {
       // Mirrors Bullet when the flag is false, spawning BulletLeft; both methods share muzzle and
       // timedelayBullet.
       if( !PlayerControll.sharedinstance.i && burst == 1 )
        {
            if (timedelayBullet >= 0.2f && muzzle == 0)
            {
                Instantiate(Resources.Load("BulletLeft"), boccaDaFuoco.transform.position, transform.rotation);

                muzzle = 1;
            }
            if (timedelayBullet >= 0.4f && muzzle == 1)
            {
                Instantiate(Resources.Load("BulletLeft"), boccaDaFuoco2.transform.position, transform.rotation);

                muzzle = 0;
                timedelayBullet = 0;
            }
        }
        
    }
    


}
