using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Rigidbody2D))]
public class PlayerControll2 : MonoBehaviour
{
    public static PlayerControll2 sharedinstance;
    public float runSpeed;
    public float jumpForce = 5f; //per rendere dinamico il salto
    public float lifePlayer = 200f;
    public bool i = true;


    /// <summary>
    /// Private and never set, so it stays at the default zero vector and Start places the player at
    /// the world origin.
    /// </summary>
    private Vector3 startPosition;

    private Rigidbody2D body;
    public GameObject playerExplosion;
    public LayerMask groundLayerMask;  // lo devo assegnare da unity --

    private Image lifeBar;
    public Joystick j1;
    public GameObject bazooka;
    Vector3 fp;   //first finger position
    Vector3 lp;   //last finger position
    Vector3 fp1;   //first finger position
    Vector3 lp1;   //last finger position
    float dragDistance;  //minimum distance for a swipe to be registered
    private Vector2 direction;
    public GameObject text;


    private void Awake()
    {
        gameObject.SetActive(false);
        body = GetComponent<Rigidbody2D>();
        sharedinstance = this;
    }

    // Start is called before the first frame update
    public void Start()
    {
        gameObject.SetActive(true);
        transform.position = startPosition;
        runSpeed = 20f;
        lifePlayer = 200f;
        lifeBar = GameObject.FindGameObjectWithTag("HealthBar").GetComponent<Image>();
        // The swipe threshold is half the screen height: 960 pixels on a 1920 pixel screen.
        dragDistance = Screen.height * 50 / 100;
    }


    void Update()
    {

        // Movimento and then MovimentoJoystick both assign velocity, so while the joystick is
        // dragged its value is the one that stays; otherwise the keyboard's does.
        Movimento();
        if (j1.isMoving)
        {
            MovimentoJoystick();
        }
        ControlloMovimento();
        Animazione();






        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Began)
            {
                //save began touch 2d point
                fp = touch.position;
                lp = touch.position;


            }
            else if (touch.phase == TouchPhase.Moved)
            {
                //save current touch 2d point
                lp = touch.position;

                if (fp.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    if (Mathf.Abs(lp.x - fp.x) > 0)
                    {
                        if (lp.x > fp.x)  //If the movement was to the right)
                        {
                            text.GetComponent<Text>().text = "MOVING TO THE RIGHT";
                            Debug.Log("Right Swipe");
                            direction = Vector2.right;
                        }
                        else
                        {
                            text.GetComponent<Text>().text = "MOVING TO THE LEFT";
                            Debug.Log("Left Swipe");
                            direction = Vector2.left;

                        }

                    }
                }
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                //save ended touch 2d point
                lp = touch.position;

                if (fp.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    // Unlike PlayerControll, lifting the left finger does not reset direction, so
                    // the last swipe direction remains in effect.
                    text.GetComponent<Text>().text = "STOPPED MOVING";

                }

                else
                {
                    Debug.Log("Touched Right Half");

                    //Check if drag distance is greater than 50% of the screen height
                    if (Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y - fp.y) > dragDistance)
                    {//It's a drag
                     //check if the drag is vertical or horizontal
                        if (Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y))
                        {   //horizontal swipes on the right half do nothing
                        }
                        else
                        {   //the vertical movement is greater than the horizontal movement
                            if (lp.y > fp.y)  //If the movement was up
                            {   //Up swipe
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
                    {   //It's a tap as the drag distance is less than 50% of the screen height
                        Debug.Log("Tap -- SHOOT ");
                        text.GetComponent<Text>().text = "FIRING";
                        bazooka.GetComponent<ShotRockets>().Shooting();
                    }
                }
                // From the next frame the other finger, if one is down, is touch 0: it keeps its own
                // start.
                if (Input.touchCount > 1)
                {
                    fp = fp1;
                }
            }
        }





        if (Input.touchCount > 1)
        {
            Touch touch = Input.GetTouch(1);
            if (touch.phase == TouchPhase.Began)
            {
                fp1 = touch.position;
                lp1 = touch.position;
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                //save current touch 2d point
                lp1 = touch.position;

                if (fp1.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    if (Mathf.Abs(lp1.x - fp1.x) > 0)
                    {
                        if (lp1.x > fp1.x)  //If the movement was to the right)
                        {
                            text.GetComponent<Text>().text = "MOVING TO THE RIGHT";
                            Debug.Log("Right Swipe");
                            direction = Vector2.right;
                        }
                        else
                        {
                            text.GetComponent<Text>().text = "MOVING TO THE LEFT";
                            Debug.Log("Left Swipe");
                            direction = Vector2.left;

                        }
                    }
                }
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                //save ended touch 2d point
                lp1 = touch.position;

                if (fp1.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    text.GetComponent<Text>().text = "STOPPED MOVING";

                }

                else
                {
                    Debug.Log("Touched Right Half");

                    //Check if drag distance is greater than 50% of the screen height
                    if (Mathf.Abs(lp1.x - fp1.x) > dragDistance || Mathf.Abs(lp1.y - fp1.y) > dragDistance)
                    {//It's a drag
                     //check if the drag is vertical or horizontal
                        if (Mathf.Abs(lp1.x - fp1.x) > Mathf.Abs(lp1.y - fp1.y))
                        {   //horizontal swipes on the right half do nothing
                        }
                        else
                        {   //the vertical movement is greater than the horizontal movement
                            if (lp1.y > fp1.y)  //If the movement was up
                            {   //Up swipe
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
                    {   //It's a tap as the drag distance is less than 50% of the screen height
                        Debug.Log("Tap --  SHOOT ");
                        text.GetComponent<Text>().text = "FIRING";
                        bazooka.GetComponent<ShotRockets>().Shooting();
                    }
                }
            }

        }

    }

    private void Movimento()
    {
        float h = Input.GetAxis("Horizontal");
        Vector2 targetVelocity = new Vector2((Vector2.right.x * runSpeed) * h, body.velocity.y);
        body.velocity = targetVelocity;

        if (Input.GetKeyUp("m"))
        {
            Salto();
        }
    }

    public void MovimentoJoystick()
    {
        // The swipe gives the direction and the joystick's reach the speed: both must be nonzero to
        // move, whichever way the stick is pushed.
        Vector2 targetVelocity = new Vector2(direction.x * Mathf.Abs(j1.Horizontal) * runSpeed, body.velocity.y);
        body.velocity = targetVelocity;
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
        if (body.velocity.x < 0)
        {
            body.transform.localScale = new Vector3(-1, 1, 1);
            i = false;
        }
        else if (body.velocity.x > 0)
        {
            body.transform.localScale = new Vector3(1, 1, 1);
            i = true;
        }
    }

    private void Animazione()
    {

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
        if (Physics2D.Raycast(transform.position, Vector2.down, 2f, groundLayerMask.value))  // 'this', in quanto script assegnato al player
        {
            return true;
        }
        return false;
    }

    public void Alienhit()
    {
        int damage = Random.Range(5, 11);
        lifePlayer -= damage;
        lifeBar.rectTransform.sizeDelta = new Vector2(lifePlayer / 2, 100);
        Debug.Log("l'alieno sta mozzicando il fagiolo e gli toglie " + damage + " di vita");
        if (lifePlayer <= 0)
        {
            DestroyPlayer();
            lifeBar.rectTransform.sizeDelta = new Vector2(0, 100);
            Debug.Log("il fagiolo è esploso");
        }
    }

    public void DestroyPlayer()
    {
        if (lifePlayer <= 0)
        {
            // Death shows the lives-ended game-over panel instead of the escape panel before
            // ending the game.
            ManageGame.manager.gameOverAlienEscape.SetActive(false);
            ManageGame.manager.gameOverFinishLive.SetActive(true);
            ManageGame.manager.GameOver();
            Instantiate(playerExplosion, transform.position, transform.rotation);
            Debug.Log("il fagiolo è stato distrutto");
            gameObject.SetActive(false);

        }

    }

    public void IncreaseLife()
    {
        // Heals 25 only below 100 and clamps at 100: 90 goes to 115 and then to 100, while 100 or
        // more is left unchanged.
        if (lifePlayer < 100)
        {
            lifePlayer += 25;
            lifeBar.rectTransform.sizeDelta = new Vector2(lifePlayer / 2, 100);

            if (lifePlayer > 100)
            {
                lifePlayer = 100;
                lifeBar.rectTransform.sizeDelta = new Vector2(lifePlayer / 2, 100);

            }
        }
    }

    public void AddBullets()
    {
        ShotRockets.sharedinstance.AddBomb();
        ShotRockets.sharedinstance.AddBomb();
    }

    // AZIONI SE IL PLAYER ENTRA IN CONTATTO CON I MOSTRI
    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Enemy")
        {
            lifePlayer = lifePlayer - 10;
            Debug.Log("il fagiolo è stato ferito e il suo livello di vita è " + lifePlayer);

            if (lifePlayer <= 0)
            {
                DestroyPlayer();
            }

        }
    }



}
