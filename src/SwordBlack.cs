/*
 * Shooting spawns BlackfireDx or BlackfireSx depending on PlayerControll's facing flag i.
 * AnimationSword plays an attack clip that Update stops after delay seconds.
 */
using UnityEngine;

public class SwordBlack : MonoBehaviour
{
    public GameObject boccaDaFuoco;
    public Animator attacco;
    public float delay=1.3f;
    public float timePassed;
    int playing;
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        // playing gates the timer, so time counts only during an animation; at the default 1.3 s
        // NoAnimation resets it and disables the Animator, which lets AnimationSword start again.
        if(playing==1)
        timePassed += Time.deltaTime;
        if (timePassed >= delay)
        {
            NoAnimation();
        }
    }

    public void Shooting()
    {
        if (PlayerControll.sharedinstance.i)
        {
            Instantiate(Resources.Load("BlackfireDx"), boccaDaFuoco.transform.position, this.transform.rotation);
            timePassed = 0;
        }
        else if (!PlayerControll.sharedinstance.i)
        {
            Instantiate(Resources.Load("BlackfireSx"), boccaDaFuoco.transform.position, this.transform.rotation);
            timePassed = 0;        }
    }

    public void AnimationSword()
    {
        if (playing == 0)
        {
            attacco.Play("MovimentCameraFiveLvl",-1,0);
            playing = 1;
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
