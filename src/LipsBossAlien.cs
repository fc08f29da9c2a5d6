/*
 * Alternates the lips between a calm pose and an angry pose on random timings. Each cycle draws a
 * calm length of 7 to 15 whole seconds. Once that time passes, the lips go to full scale and the
 * circle appears. Three seconds later the pose returns to calm.
 */
using UnityEngine;

public class LipsBossAlien : MonoBehaviour
{
    bool calmDrawn = false;
    private float timeAngry = 20f;
    private float delayTimeAngry;
    public GameObject lips;
    public GameObject circle;
    private Transform dLips;
    
    void Awake()
    {
        dLips = lips.transform;
        circle.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        delayTimeAngry += Time.deltaTime;
        alienAngy();
    }
    public void alienAngy()
    {
        if(calmDrawn == false)
        {
            // Integer Random.Range excludes 16, so timeAngry is a whole number from 7 to 15.
            timeAngry = Random.Range(7, 16);
            calmDrawn = true;
            delayTimeAngry = 0;
        }
        if(delayTimeAngry > timeAngry)
        {
            Debug.Log("boss alien is angry");
            lips.transform.localScale = new Vector3(1f, 1f, 1f);
            circle.SetActive(true);
        }
        if(delayTimeAngry >= (timeAngry+3))
        {
            // Back to the squashed calm scale. Clearing calmDrawn makes the next frame draw a new
            // period.
            lips.transform.localScale = new Vector3(0.98f, 0.33f, 0.98f);
            circle.SetActive(false);
            calmDrawn = false;
        }
            }
}
