/*
 * Cycles a lava waterfall animator: it stays off for the first seven seconds and on for the next
 * seven. Then the timer resets, so each cycle lasts 14 seconds.
 */
using UnityEngine;

public class LavaWall : MonoBehaviour
{
    private float timePassedSinceLast;
    public Animator cascata;
    private float effectDuration = 7f;
    private float delayWall = 7f;
    // Update is called once per frame
    void Update()
    {
        timePassedSinceLast += Time.deltaTime;
        
        DuractionLavaWall();
    }
    public void DuractionLavaWall()
    {
        if(timePassedSinceLast >= delayWall)
        {
            cascata.enabled = true;
        }
        if (timePassedSinceLast >= delayWall + effectDuration)
        {
            cascata.enabled = false;
            timePassedSinceLast = 0;
        }
    }

}
