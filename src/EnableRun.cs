/*
 * Publishes the last-awakened instance so other scripts can turn the run animator on with Run and
 * off with stop.
 */
using UnityEngine;

public class EnableRun : MonoBehaviour
{
    public Animator beanRun;
    public static EnableRun sharedInstance;
    void Awake()
    {
        sharedInstance = this;
    }

    public void Run()
    {

        beanRun.enabled = true;
    }
    public void stop()
    {

        beanRun.enabled = false;
    }
}
