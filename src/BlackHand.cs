/*
 * Plays a hand attack animation and fires a black-hole shot loaded from Resources, choosing the
 * right- or left-facing prefab by PlayerControll.sharedinstance.i. AnimationHand starts the
 * animation only when the hand is idle and sets playing to 1. Update then counts time, and after
 * delay seconds NoAnimation disables the animator and resets the state.
 */
using UnityEngine;

public class BlackHand : MonoBehaviour
{
    public GameObject boccaDaFuoco;
    public Animator attacco;
    public float timePassed;
    /// <summary>
    /// 0 means idle and 1 means the animation is running; only AnimationHand sets it to 1.
    /// </summary>
    private int playing = 0;
    public float delay = 1.3f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (playing == 1)
        {
            timePassed += Time.deltaTime;
        }
        if (timePassed >= delay)
        {
            NoAnimation();
        }
    }
    public void Shooting()
    {
        if (PlayerControll.sharedinstance.i)
        {
            Instantiate(Resources.Load("BlackHoleShotDx"), boccaDaFuoco.transform.position, transform.rotation);
            timePassed = 0;
        }
        else if (!PlayerControll.sharedinstance.i)
        {
            Instantiate(Resources.Load("BlackHoleShotSx"), boccaDaFuoco.transform.position, transform.rotation);
            timePassed = 0;
        }
    }
    public void AnimationHand()
    {
        if (playing == 0)
        {
            attacco.Play("MovimentCameraFiveLvl", -1, 0f);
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
