/*
 * Runs a boss eye's attack on a 15-second cycle. After 8 seconds the eye turns red, after 12 it
 * fires one laser prefab from the muzzle object, and after 15 it turns white and the cycle
 * restarts.
 */
using UnityEngine;

public class AttackWithEye : MonoBehaviour
{
    public static AttackWithEye sharedInstance;
    public float delayTimeEyeAttack = 0f;
    float changeColorEye;
    int nRaggi;
    public bool redEye;
    public Renderer eyeEst;
    public GameObject occhioDaFuoco;

    void Awake()
    {
        sharedInstance = this;
        eyeEst = GetComponent<Renderer>();
        // The eye starts white, which is the idle color, until the first 8 seconds pass.
        eyeEst.material.SetColor("_Color", Color.white);


    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        delayTimeEyeAttack += Time.deltaTime;
        AttackEye();
    }

    public void AttackEye()
    {
        // From 8 to 15 seconds the red color is set again every frame.
        if (delayTimeEyeAttack > 8)
        {
            Debug.Log("boss alien attack");
            eyeEst.material.SetColor("_Color", Color.red);
            redEye = true;

            
            if (delayTimeEyeAttack>12)
            {
                // The >12 branch runs every frame, so nRaggi limits the laser to one per cycle
                // until it is reset below.
                if (nRaggi == 0)
                {
                    nRaggi++;
                    Instantiate(Resources.Load("BossLaserSx"), occhioDaFuoco.transform.position, Quaternion.identity);
                }

                // The check is strict, so the cycle ends on the first frame past 15 seconds, and
                // zeroing the timer starts the white phase again.
                if (delayTimeEyeAttack>15)
                {
                    eyeEst.material.SetColor("_Color", Color.white);
                    redEye = false;
                    changeColorEye = 0;
                    nRaggi=0;
                    delayTimeEyeAttack = 0;
                }

            }
        }
    }
}
