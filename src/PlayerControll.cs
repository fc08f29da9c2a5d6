/*
 * Drives a touch-controlled 2D player. Each frame Update first applies the stored horizontal input
 * h to the Rigidbody2D, flips the sprite by its velocity and switches the run animation, then
 * reads up to two touches. A finger that starts on the left half of the screen steers by setting
 * h. A finger that starts on the right half jumps on an upward swipe or, on a tap, fires the
 * weapon chosen by weapon. Life is kept in lifePlayer and mirrored in the width of the lifeBar
 * image; enemy hits, triggers and pickups change it until DestroyPlayer removes the player, and
 * other scripts reach it through the static sharedinstance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Rigidbody2D))]
public class PlayerControll : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the instance that woke last; SnowManBehaviour calls Alienhit and reads the
    /// player's transform through it.
    /// </summary>
    public static PlayerControll sharedinstance;
    public float runSpeed;
    public float jumpForce = 5f; //per rendere dinamico il salto
    public float lifePlayer = 200f;
    /// <summary>
    /// True when the player last moved right and false when it last moved left; it keeps its value
    /// while the horizontal velocity is zero.
    /// </summary>
    public bool i = true;
    int e;

    public Transform startPosition;

    private Rigidbody2D body;
    public GameObject playerExplosion;
    public GameObject hands;
    public LayerMask groundLayerMask;  // lo devo assegnare da unity --
    public List<GameObject> allWeapons = new List<GameObject>();
    public List<GameObject> allItems = new List<GameObject>();
    private Image lifeBar;
    /// <summary>
    /// One-based weapon selector: a tap calls the attack on allWeapons[weapon - 1], so a value up
    /// to 12 needs that many entries in the list.
    /// </summary>
    public int weapon = 1;
    public GameObject analogicoDir;
    Vector3 fp;   //first finger position
    Vector3 lp;   //last finger position
    Vector3 fp1;   //first finger position
    Vector3 lp1;   //last finger position
    /// <summary>
    /// Set in Start from the screen height in pixels; a right-half touch whose end moves less than
    /// this on both axes counts as a tap.
    /// </summary>
    float dragDistance;  //minimum distance for a swipe to be registered
    public GameObject text;
    /// <summary>
    /// Horizontal input of -1, 0 or 1, written by the touch handlers and read by Movimento as a
    /// multiplier on runSpeed.
    /// </summary>
    float h = 0f;

    private void Awake()
    {
        // The object is deactivated here; Start turns it back on and resets its position, speed
        // and life.
        gameObject.SetActive(false);
        body = GetComponent<Rigidbody2D>();
        sharedinstance = this;
    }

    // Start is called before the first frame update
    public void Start()
    {
        gameObject.SetActive(true);
        // startPosition must be assigned in the inspector for this line to run.
        transform.position = startPosition.transform.position;
        runSpeed = 20f;
        lifePlayer = 200f;
        hands = GameObject.FindGameObjectWithTag("Obstacle");
        // Needs a scene object tagged HealthBar that carries an Image; Update and the damage
        // methods resize it.
        lifeBar = GameObject.FindGameObjectWithTag("HealthBar").GetComponent<Image>();

        // Integer arithmetic on Screen.height: a 1080 pixel screen gives 1080 * 20 / 100 = 216,
        // and 1079 gives 215 because the division truncates.
        dragDistance = Screen.height * 20 / 100;

        h = 0f;

    }

    // Update is called once per frame
    void Update()
    {

        // Movimento runs before the touches are read, so an h that a touch sets in this frame
        // moves the body from the next frame on.
        Movimento();
        ControlloMovimento();
        Animazione();

        // The bar is half as wide as the life value: full life 200 gives width 100 and 90 gives
        // 45, while the height stays 100.
        lifeBar.rectTransform.sizeDelta = new Vector2(lifePlayer / 2, 100);




        // Reads the first touch, index 0, here; fp and lp hold its start and its latest position.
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

                // The half is decided by where the finger started, not where it is now, so a
                // steering drag can cross the middle without becoming a shot.
                if (fp.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    // Any nonzero horizontal offset from the start picks a direction with no dead
                    // zone, so the player always moves at the full runSpeed one way or the other.
                    if (Mathf.Abs(lp.x - fp.x) > 0)
                    {
                        analogicoDir.SetActive(true);

                        if (lp.x > fp.x)  //If the movement was to the right)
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
                //save ended touch 2d point
                lp = touch.position;

                // Hides the direction indicator on every release of touch 0, whichever half the
                // touch started on.
                analogicoDir.SetActive(false);

                // Releasing the steering finger sets h to zero, which stops the player from the
                // next frame.
                if (fp.x < Screen.width / 2)
                {
                    Debug.Log("Touched Left Half");
                    text.GetComponent<Text>().text = "STOPPED MOVING";
                    h = 0;
                }

                else
                {
                    // With dragDistance 216, a release 300 pixels above and 100 to the right of
                    // its start is a drag whose vertical part is larger, so it jumps; a release
                    // 100 up and 50 right stays under 216 on both axes and fires as a tap.
                    Debug.Log("Touched Right Half");

                    //Check if drag distance is greater than 20% of the screen height
                    if (Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y - fp.y) > dragDistance)
                    {//It's a drag
                     //check if the drag is vertical or horizontal
                        if (Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y))
                        {   //horizontal swipes on the right half do nothing
                        }
                        else
                        {   //the vertical movement is greater than the horizontal movement
                            // Screen y grows upwards, so a larger end y means an upward swipe.
                            if (lp.y > fp.y)  //If the movement was up
                            {   //Up swipe
                                Debug.Log("Up Swipe  --- SALTA ");
                                // Salto jumps only when SulPrato finds ground, so an upward swipe
                                // in mid-air does nothing.
                                Salto();




                            }
                            else
                            {   //Down swipe
                                Debug.Log("Down Swipe");
                            }
                        }
                    }
                    else
                    {   //It's a tap as the drag distance is less than 20% of the screen height
                        // Each list slot must hold an object carrying the component named for its
                        // weapon number, since the attack is reached through that component type.
                        Debug.Log("Tap -- SHOOT ");
                        text.GetComponent<Text>().text = "FIRING";
                        // Separate ifs rather than an else-if chain; each fires only its own weapon.
                        if (weapon == 1)
                        {
                            allWeapons[0].GetComponent<ShotRockets>().Shooting();
                        }

                        if (weapon == 2)
                        {
                            allWeapons[1].GetComponent<LaserShot>().Shooting();
                        }

                        if (weapon == 3)
                        {
                            allWeapons[2].GetComponent<ThunderShot>().Shooting();
                        }

                        if (weapon == 4)
                        {
                            allWeapons[3].GetComponent<IceShot>().Shooting();
                        }

                        if (weapon == 5)
                        {
                            allWeapons[4].GetComponent<SwordBlack>().AnimationSword();
                        }

                        if (weapon == 6)
                        {
                            allWeapons[5].GetComponent<WaterCannon>().Shooting();
                        }

                        if (weapon == 7)
                        {
                            allWeapons[6].GetComponent<FireCannon>().Shooting();
                        }

                        if (weapon == 8)
                        {
                            allWeapons[7].GetComponent<AirCannon>().Shooting();
                        }

                        if (weapon == 9)
                        {
                            allWeapons[8].GetComponent<Gatling>().Shooting();
                        }

                        if (weapon == 10)
                        {
                            allWeapons[9].GetComponent<TeslaWeapon>().Shooting();
                        }

                        if (weapon == 11)
                        {
                            allWeapons[10].GetComponent<Axe>().AnimationAxe();
                        }

                        if (weapon == 12)
                        {
                            allWeapons[11].GetComponent<BlackHand>().AnimationHand();
                        }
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





        // The second touch, index 1, follows the same rules using fp1 and lp1, except that it
        // leaves analogicoDir alone and shows JUMPING before an upward-swipe jump.
        if (Input.touchCount > 1)
        {
            Touch touch = Input.GetTouch(1);
            if (touch.phase == TouchPhase.Began)
            {
                //save began touch 2d point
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
                //save ended touch 2d point
                lp1 = touch.position;

                // Releasing a second finger that started on the left sets h to zero, even while
                // touch 0 is still steering.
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
                    {   //It's a tap as the drag distance is less than 20% of the screen height
                        Debug.Log("Tap --  SHOOT ");
                        text.GetComponent<Text>().text = "FIRING";
                        // Here the chain is else-if; as for the first finger, weapon 8 fires only
                        // allWeapons[7].
                        if (weapon == 1)
                        {
                            allWeapons[0].GetComponent<ShotRockets>().Shooting();
                        }
                        else if (weapon == 2)
                        {
                            allWeapons[1].GetComponent<LaserShot>().Shooting();
                        }
                        else if (weapon == 3)
                        {
                            allWeapons[2].GetComponent<ThunderShot>().Shooting();
                        }
                        else if (weapon == 4)
                        {
                            allWeapons[3].GetComponent<IceShot>().Shooting();
                        }
                        else if (weapon == 5)
                        {
                            allWeapons[4].GetComponent<SwordBlack>().AnimationSword();
                        }

                        else if (weapon == 6)
                        {
                            allWeapons[5].GetComponent<WaterCannon>().Shooting();
                        }

                        else if (weapon == 7)
                        {
                            allWeapons[6].GetComponent<FireCannon>().Shooting();
                        }

                        else if (weapon == 8)
                        {
                            allWeapons[7].GetComponent<AirCannon>().Shooting();
                        }

                        else if (weapon == 9)
                        {
                            allWeapons[8].GetComponent<Gatling>().Shooting();
                        }

                        else if (weapon == 10)
                        {
                            allWeapons[9].GetComponent<TeslaWeapon>().Shooting();
                        }

                        else if (weapon == 11)
                        {
                            allWeapons[10].GetComponent<Axe>().AnimationAxe();
                        }

                        else if (weapon == 12)
                        {
                            allWeapons[11].GetComponent<BlackHand>().AnimationHand();
                        }
                    }
                }
            }

        }

    }

    // CONTROLLO DEI MOVIMENTI DI PROVA

    private void Movimento()
    {
        // Vector2.right.x is 1, so the x velocity is runSpeed * h, for example 20 * -1 = -20;
        // keeping the current y velocity lets gravity and jumps carry on.
        Vector2 targetVelocity = new Vector2((Vector2.right.x * runSpeed) * h, body.velocity.y);
        body.velocity = targetVelocity;

        // Keyboard jump: it triggers when the m key is released and needs the same ground check
        // that Salto uses.
        if (Input.GetKeyUp("m") && SulPrato())
        {
            body.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);
        }
    }


    public void Salto()
    {
        if (SulPrato())
        {
            // An impulse changes the velocity at once by jumpForce divided by the body's mass.
            body.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);
        }

    }



    public void ControlloMovimento()
    {
        // At exactly zero x velocity neither branch runs, so the player keeps facing the way it
        // last moved.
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

        // The comparison with zero is exact; Movimento sets x to runSpeed * h, which is exactly 0
        // when h is 0.
        if (body.velocity.x == 0)
        {
            EnableRun.sharedInstance.stop();

        }
        else
        {
            EnableRun.sharedInstance.Run();
        }
    }

    private bool SulPrato()
    {
        // Casts a ray 2 units straight down from the player's pivot that hits only colliders on
        // groundLayerMask; the result converts to true when it strikes something.
        if (Physics2D.Raycast(transform.position, Vector2.down, 2f, groundLayerMask.value))  // 'this', in quanto script assegnato al player
        {
            return true;
        }
        return false;
    }







    public void Alienhit()
    {
        // The integer overload of Random.Range excludes its maximum, so damage is 5 to 10.
        int damage = Random.Range(5, 11);
        lifePlayer -= damage;
        lifeBar.rectTransform.sizeDelta = new Vector2(lifePlayer / 2, 100);
        Debug.Log("l'alieno sta mozzicando il fagiolo e gli toglie " + damage + " di vita");
        if (lifePlayer <= 0)
        {
            // DestroyPlayer repeats the life check, which passes here; the bar is then set to zero
            // width so that a life below zero does not give it a negative width.
            DestroyPlayer();
            lifeBar.rectTransform.sizeDelta = new Vector2(0, 100);
            Debug.Log("il fagiolo è esploso");
        }
    }


    public void DestroyPlayer()
    {
        // A call with life above zero does nothing, so callers can invoke it after any damage.
        if (lifePlayer <= 0)
        {

            Instantiate(playerExplosion, transform.position, transform.rotation);
            Debug.Log("il fagiolo è stato distrutto");
            gameObject.SetActive(false);
            // The steering indicator is hidden as well, so it does not stay on screen once the
            // player is gone.
            analogicoDir.SetActive(false);


        }

    }

    public void IncreaseLife()
    {
        // Heals 50 and caps the result at 200: from 180 the life reaches 230 and is then clamped
        // back to 200.
        lifePlayer += 50;
        lifeBar.rectTransform.sizeDelta = new Vector2(lifePlayer, 100);

        if (lifePlayer > 200)
        {
            lifePlayer = 200;
            lifeBar.rectTransform.sizeDelta = new Vector2(200, 100);
        }


    }

    public void AddBullets()
    {
        // Each pickup calls AddBomb twice on the shared ShotRockets instance.
        ShotRockets.sharedinstance.AddBomb();
        ShotRockets.sharedinstance.AddBomb();
    }

    public void ChangeWeapon()
    {
        // For weapon 2 or 4 only that list entry is left active and the other eleven are
        // deactivated, so the list needs at least 12 entries; other values leave the weapons as
        // they are.
        if (weapon == 2)
        {
            allWeapons[0].SetActive(false);
            allWeapons[1].SetActive(true);
            allWeapons[2].SetActive(false);
            allWeapons[3].SetActive(false);
            allWeapons[4].SetActive(false);
            allWeapons[5].SetActive(false);
            allWeapons[6].SetActive(false);
            allWeapons[7].SetActive(false);
            allWeapons[8].SetActive(false);
            allWeapons[9].SetActive(false);
            allWeapons[10].SetActive(false);
            allWeapons[11].SetActive(false);
        }

        if (weapon == 4)
        {
            allWeapons[0].SetActive(false);
            allWeapons[1].SetActive(false);
            allWeapons[2].SetActive(false);
            allWeapons[3].SetActive(true);
            allWeapons[4].SetActive(false);
            allWeapons[5].SetActive(false);
            allWeapons[6].SetActive(false);
            allWeapons[7].SetActive(false);
            allWeapons[8].SetActive(false);
            allWeapons[9].SetActive(false);
            allWeapons[10].SetActive(false);
            allWeapons[11].SetActive(false);
        }
    }




    // AZIONI SE IL PLAYER ENTRA IN CONTATTO CON I MOSTRI
    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        // Contact with an Enemy costs 10 life and destroys the player once life reaches zero or
        // less.
        if (otherCollider.tag == "Enemy")
        {
            lifePlayer = lifePlayer - 10;
            Debug.Log("il fagiolo è stato ferito e il suo livello di vita è " + lifePlayer);

            if (lifePlayer <= 0)
            {
                DestroyPlayer();
            }

        }

        if (otherCollider.tag == "killTrigger")
        {
            // killTrigger ends the player at once, whatever life remains.
            lifePlayer = 0;
            lifeBar.rectTransform.sizeDelta = new Vector2(lifePlayer, 100);
            DestroyPlayer();
        }


        if (otherCollider.tag == "FlashEnemy")
        {
            // FlashEnemy costs 30 life; DestroyPlayer then acts only if that took life to zero or
            // below.
            lifePlayer = lifePlayer - 30;
            lifeBar.rectTransform.sizeDelta = new Vector2(lifePlayer, 100);
            DestroyPlayer();
        }
    }



    private void OnCollisionEnter2D(Collision2D other)
    {
        // While the player touches a moving platform during play it becomes the platform's child,
        // so the platform's motion carries it along.
        if (other.gameObject.tag == "movePlattform" && ManageGame.manager.currentGameState == GameState.inTheGame &&
                gameObject != null)     // Posso ggiungere il target
        {
            transform.parent = other.transform;
        }
    }



    private void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "movePlattform" && ManageGame.manager.currentGameState == GameState.inTheGame &&
                gameObject != null)     // Posso ggiungere il target
        {
            // Leaving the platform detaches the player back to the scene root.
            transform.parent = null;
        }
    }
}
