/*
 * Fires rocket and bomb prefabs from the boccaDaFuoco point. It picks the right- or left-facing
 * prefab from TutorialPlayerr.sharedInstance.a. Update only advances a timer that both fire
 * methods reset to zero, and Bomb is mirrored to the numberBomb label.
 */
using UnityEngine;
using UnityEngine.UI;

public class BazookaShot : MonoBehaviour
{
    public static BazookaShot sharedinstance;
    public GameObject boccaDaFuoco;
    public Text numberBomb;
    private int i;
    public int Bomb;
    private float timePassedSinceLast;
    public GameObject player;
    public float delayShot=0.5f;
    private void Awake()
    {
        sharedinstance = this;
    }

    void Start()
    {
        // Starting the timer at delayShot lets the very first Shooting call fire at once.
        timePassedSinceLast = delayShot;
    }

    // Update is called once per frame
    void Update()
    {
        timePassedSinceLast += Time.deltaTime;
    }

    public void AddBomb()
    {
        // Adds only while Bomb is 2 or less, so the count tops out at 3: 2 becomes 3, and a call
        // at 3 changes nothing.
        if (Bomb <= 2)
        {
            Bomb += 1;
            numberBomb.text = Bomb.ToString();
        }
    }


    public void Shooting()
    {
        if (TutorialPlayerr.sharedInstance.a == 1)
        {
            if (timePassedSinceLast >= delayShot)
            {
                Instantiate(Resources.Load("rocketRight"), boccaDaFuoco.transform.position, this.transform.rotation);
                timePassedSinceLast = 0;
            }
        }
        else if (TutorialPlayerr.sharedInstance.a == 0)
        {
            if (timePassedSinceLast >= delayShot)
            {
                Instantiate(Resources.Load("rocketLeft"), boccaDaFuoco.transform.position, this.transform.rotation);
                timePassedSinceLast = 0;
            }
        }
    }


    public void ShootingBomb()
    {
        // Bombs skip the delayShot check but still zero the timer, so no rocket can follow within
        // delayShot; if a is neither 0 nor 1, nothing spawns and no bomb is spent.
        if (Bomb != 0)
        {
            timePassedSinceLast = 0;    
            if (TutorialPlayerr.sharedInstance.a == 1)
            {
                Instantiate(Resources.Load("bombDx"), boccaDaFuoco.transform.position, this.transform.rotation);
                Bomb -= 1;
                numberBomb.text = Bomb.ToString();
                
                
            }
            else if (TutorialPlayerr.sharedInstance.a == 0)
            {timePassedSinceLast = 0;
                Instantiate(Resources.Load("bombSx"), boccaDaFuoco.transform.position, this.transform.rotation);
                Bomb -= 1;
                numberBomb.text = Bomb.ToString();
            }
        }
    }
    
}
