/*
 * Spawns an axe projectile whose prefab depends on the player's direction flag, and plays a swing
 * animation. AnimationAxe starts the clip only if it is not already playing. Update then counts
 * time while playing and calls NoAnimation, which disables the Animator once delay (1.3 seconds by
 * default) has passed.
 */
using UnityEngine;

public class Axe : MonoBehaviour
{
    public GameObject boccaDaFuoco;
    public Animator attacco;
    public float timePassed = 0f;
    private int playing;
    public float  delay=1.3f;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Time accumulates only while the swing plays, so NoAnimation runs once per swing.
        if (playing == 1)
        {
            timePassed += Time.deltaTime;
        }
        if (timePassed>=delay)
        {
            NoAnimation();
        }
    }

    public void Shooting()
    {

        // Resetting timePassed here means a throw during a swing restarts its countdown.
        if (PlayerControll.sharedinstance.i == true)
        {
            Instantiate(Resources.Load("AxeDx"), boccaDaFuoco.transform.position, transform.rotation);
            timePassed = 0;
        }
        else if (PlayerControll.sharedinstance.i == false)
        {
            Instantiate(Resources.Load("AxeSx"), boccaDaFuoco.transform.position, transform.rotation);
            timePassed = 0;
        }
    }

    public void AnimationAxe()
    {   
        if (playing==0)
        {
            // Layer -1 with normalized time 0 restarts the clip from its beginning.
            attacco.Play("MovimentCameraFiveLvl", -1, 0f);
            playing = 1;
            // The Animator is re-enabled because NoAnimation switches it off after each swing.
            attacco.enabled = true;
        }
    }
    public void NoAnimation()
    {
        timePassed = 0;
        playing = 0;
        attacco.enabled = false;
    }
}
