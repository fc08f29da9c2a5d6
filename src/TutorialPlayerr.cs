/*
 * Turns touches into movement, jumps and shots for the tutorial player. Two fingers are tracked,
 * each with its own start and last position. A touch that starts on the left half of the screen
 * sets the horizontal direction h while it moves and clears it when lifted. A touch on the right
 * half shoots on a short tap or jumps on a long upward swipe. Each frame Movimento applies h to
 * the body and ControlloMovimento flips the sprite and records the facing in a, which BazookaShot
 * reads; Animazione then switches the run animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialPlayerr : MonoBehaviour
{
    public static TutorialPlayerr sharedInstance;
    public float runSpeed;
    public float jumpForce = 5;
   
    public Rigidbody2D body;
    public GameObject bazooka;
    public LayerMask groundLayerMask;
    /// <summary>
    /// Facing is 0 after moving left and 1 after moving right; it keeps its value while the body is
    /// still.
    /// </summary>
    public int a;
    private Vector3 fp;   //First touch position
    private Vector3 lp;   //Last touch position
    private Vector3 fp1;
    private Vector3 lp1;
    private float dragDistance;  //minimum distance for a swipe to be registered
    public GameObject text;
    private float h;

    private void Awake()
    {
        sharedInstance = this;
        body = GetComponent<Rigidbody2D>();
    }

    void Start()
    {
        // The arithmetic is done in integers before the float is stored: a 1080-pixel-high screen
        // gives 216, and 1081 also gives 216 because the division truncates.
        dragDistance = (Screen.height * 20) / 100; //dragDistance is 20% height of the screen
        h = 0;
    }

    void Update()
    {
        // Movement is applied before this frame's touches are read, so a change to h takes effect
        // on the next frame.
        Movimento();
        ControlloMovimento();
        Animazione();
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                fp = touch.position;
                lp = touch.position;
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                lp = touch.position;
                // The side comes from where the finger started, not where it is now, so a
                // left-side drag that crosses the middle still steers.
                if (fp.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    // Any horizontal offset from the start sets the direction, with no dead zone;
                    // h then stays at 1 or -1 until a left-half touch ends.
                    if (Mathf.Abs(lp.x - fp.x) > 0f)
                    {
                        if (lp.x > fp.x) //If the movement was to the right)
                        {
                            text.GetComponent<Text>().text = "MOVING TO THE RIGHT";
                            Debug.Log("Right Swipe");
                            h = 1;
                        }
                        else
                        {

                            text.GetComponent<Text>().text = "MOVING TO THE LEFT";
                            Debug.Log("Left Swipe");

                            h = -1;
                        }
                    }
                }
            }

            else if (touch.phase == TouchPhase.Ended)
            {
                lp = touch.position; //last touch position

                if (fp.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    text.GetComponent<Text>().text = "STOPPED MOVING";
                    // Lifting a left-half finger always sets h to 0, even while another finger is
                    // steering.
                    h = 0;
                }
                else
                {

                    Debug.Log("Touched Right Half");
                    //Check if drag distance is greater than 20% of the screen height
                    if (Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y - fp.y) > dragDistance)
                    {
                        // Example with dragDistance 216: a right-half touch that moves 50 px up is
                        // a tap and fires; 300 up and 100 across is a jump; 300 across and 100 up
                        // does nothing.
                        if (Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y))
                        {
                            //Horizontal drag, ignored
                        }
                        else
                        {   //the vertical movement is greater than the horizontal movement
                            if (lp.y > fp.y) //If the movement was up
                            {
                                //Up swipe
                                Debug.Log("Up Swipe  --- SALTA ");
                                Salto();
                            }
                            else
                            {   //Down swipe
                                Debug.Log("Down Swipe");
                            }
                        }
                    }

                    else
                    {
                        //It's a tap as the drag distance is less than 20% of the screen height
                        Debug.Log("Tap -- SHOOT ");
                        text.GetComponent<Text>().text = "FIRING";
                        // Shooting still applies BazookaShot's cooldown, so rapid taps can fire
                        // less often than they land.
                        bazooka.GetComponent<BazookaShot>().Shooting();
                    }
                }
                // From the next frame the other finger, if one is down, is touch 0: it keeps its own
                // start.
                if (Input.touchCount > 1)
                {
                    fp = fp1;
                }
            }

            // The second finger follows the same rules with its own fp1 and lp1, so one thumb can
            // steer while the other taps or swipes.
            if (Input.touchCount > 1)
            {
            Touch touch1 = Input.GetTouch(1);

            if (touch1.phase == TouchPhase.Began)
            {
                fp1 = touch1.position;
                lp1 = touch1.position;
            }
            else if (touch1.phase == TouchPhase.Moved)
            {
                lp1 = touch1.position;
                if (fp1.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    if (Mathf.Abs(lp1.x - fp1.x) > 0f)
                    {
                        if (lp1.x > fp1.x) //If the movement was to the right)
                        {
                            text.GetComponent<Text>().text = "MOVING TO THE RIGHT";
                            Debug.Log("Right Swipe");
                            h = 1;
                        }
                        else
                        {

                            text.GetComponent<Text>().text = "MOVING TO THE LEFT";
                            Debug.Log("Left Swipe");

                            h = -1;
                        }
                    }
                }
            }

            else if (touch1.phase == TouchPhase.Ended)
            {
                lp1 = touch1.position; //last touch position

                if (fp1.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    text.GetComponent<Text>().text = "STOPPED MOVING";
                    h = 0;
                }
                else
                {

                    Debug.Log("Touched Right Half");
                    //Check if drag distance is greater than 20% of the screen height
                    if (Mathf.Abs(lp1.x - fp1.x) > dragDistance || Mathf.Abs(lp1.y - fp1.y) > dragDistance)
                    {
                        if (Mathf.Abs(lp1.x - fp1.x) > Mathf.Abs(lp1.y - fp1.y))
                        {
                            //Horizontal drag, ignored
                        }
                        else
                        {   //the vertical movement is greater than the horizontal movement
                            if (lp1.y > fp1.y) //If the movement was up
                            {
                                //Up swipe
                                Debug.Log("Up Swipe --- SALTA ");
                                text.GetComponent<Text>().text = "JUMPING";
                                Salto();
                            }
                            else
                            {   //Down swipe
                                Debug.Log("Down Swipe");
                            }
                        }
                    }

                    else
                    {
                        //It's a tap as the drag distance is less than 20% of the screen height
                        Debug.Log("Tap --  SHOOT ");
                        text.GetComponent<Text>().text = "FIRING";
                        bazooka.GetComponent<BazookaShot>().Shooting();
                    }
                }
            }
            }
        }
    }

    void Movimento()
    {
        // Horizontal speed is replaced each frame by runSpeed times h, while vertical speed is
        // kept so gravity and jumps still act; when h is 0 the body stops at once.
        Vector2 movement = new Vector2(Vector2.right.x * runSpeed * h, body.velocity.y);
        body.velocity = movement;

        // The m key is a keyboard jump and uses the same ground check as Salto.
        if (Input.GetKeyUp("m"))
        {
            if (sulPrato())
            {
                body.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);
            }
        }
    }
    
    public void Salto()
    {
        if (sulPrato())
        {
            body.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);
        }
    }

    public void ControlloMovimento()
    {
        // At zero horizontal velocity neither branch runs, so the scale and a keep their last
        // values.
        if (body.velocity.x < 0)
        {

            body.transform.localScale = new Vector3(-1, 1, 1);
            a = 0;
        }
        else if (body.velocity.x > 0)
        {
            body.transform.localScale = new Vector3(1, 1, 1);
            a = 1;
        }
    }

    private void Animazione()
    {
        // The exact comparison works because Movimento has just set x to runSpeed times h, so h of
        // 0 reliably stops the run animation.
        if (body.velocity.x == 0)
        {
            EnableRun.sharedInstance.stop();


        }
        else
        {
            EnableRun.sharedInstance.Run();
        }
    }

    private bool sulPrato()
    {
        // The player counts as grounded when a ray cast 1 unit straight down from its position
        // hits a collider on groundLayerMask, so the pivot must sit within 1 unit of the ground.
        if (Physics2D.Raycast(transform.position, Vector2.down, 1f, groundLayerMask.value))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
