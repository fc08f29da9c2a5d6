using UnityEngine;

public class fuochi : MonoBehaviour
{
    public Transform position1;
    public Transform position2;
    public Transform position3;
    public Transform position4;
    public Transform position5;
    public GameObject fuochiArtificio;
    

    public float timePassed;
    private float delayFire;

    private int step;
    // Use this for initialization
    public void Start()
    {
        timePassed = 0;
    }

    // Update is called once per frame
    void Update()
    {
        timePassed += Time.deltaTime;
        Fuochi();

    }
    public void Fuochi()
    {
        // Three-step cycle keyed by step: two fireworks after 0.5 s, one at 2 s, two at 2.5 s, then
        // the clock restarts. With delayFire at 0 the show repeats every 2.5 s.
        if (timePassed > delayFire + 0.5f && step==0)
        {
            Instantiate(fuochiArtificio, position1.transform.position, position1.transform.rotation);
            // All spawns reuse position1's rotation; only the positions differ.
            Instantiate(fuochiArtificio, position2.transform.position, position1.transform.rotation);
            step = 1;
        }
        else if (timePassed >= delayFire + 2f && step==1)
        {
            Instantiate(fuochiArtificio, position3.transform.position, position1.transform.rotation);
            step = 2;
        }
        else if (timePassed >= delayFire + 2.5f && step==2 )
        {
            Instantiate(fuochiArtificio, position5.transform.position, position1.transform.rotation);
            Instantiate(fuochiArtificio, position4.transform.position, position1.transform.rotation);
            step = 0;
            // Resetting here restarts the cycle from step 0.
            timePassed = 0f;
        }

    }
    
}
