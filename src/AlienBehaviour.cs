/*
 * Drives a ground alien that walks left or right at a fixed speed, picks a random direction every
 * 5 to 14 seconds, hits the player when within 2 units on a 2-second timer, and dies from bullets
 * or elemental hits. Death spawns a score popup and an explosion, drops a coin one time in ten,
 * and adds score through the game manager. It also destroys itself once the game state is game
 * over, level won or camera freeze.
 */
using UnityEngine;

public class AlienBehaviour : MonoBehaviour
{
    /// <summary>
    /// Each alien's Awake overwrites this, so it refers to the most recently awakened alien.
    /// </summary>
    public static AlienBehaviour sharedInstace;
    private float lifeAlien = 10f;
    private bool killed;
    private float alienSpeed = 5f;
    private float timeLastChangeDirecion;
    public bool directionMoviment = true;

    public Rigidbody2D alienBody;
    public GameObject alienExplosion;
    public GameObject coin;
    public GameObject score;

    public Transform scorePosition;

    /// <summary>
    /// Starting at 2 means the first distance check runs on the first frame rather than two seconds
    /// in.
    /// </summary>
    public float timeAttack=2;

    void Awake()
    {
        sharedInstace = this;

        alienBody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        Movimento();
        KillAllAlien();
        timeAttack += Time.deltaTime;
        if (timeAttack>2)
        {
            timeAttack = 0;
            AttackDistance();
        }
        // The time since the last direction change is compared each frame against a freshly drawn
        // threshold in ChangeMoviment.
        timeLastChangeDirecion += Time.deltaTime;
        ChangeMoviment();
    }

    void Movimento()
    {
        if (directionMoviment == true)
        {   
            alienBody.velocity = new Vector2(-alienSpeed, alienBody.velocity.y);
            // The x scale is -1 while velocity is negative, mirroring the sprite to face its
            // movement.
            alienBody.transform.localScale = new Vector3(-1, 1, 1);
        }

        else
        {   
            alienBody.velocity = new Vector2(alienSpeed, alienBody.velocity.y);
            alienBody.transform.localScale = new Vector3(1,1,1);
        }

    }

    void ChangeMoviment()
    {
        // An int draw from 5 to 14 is made every frame. For example, at 7 seconds elapsed a draw
        // of 5, 6 or 7 passes, which is 3 of the 10 values, so a change usually comes soon after 5
        // seconds and is certain by 14.
        int timeChance = Random.Range(5, 15);
        if (timeLastChangeDirecion >= timeChance)
        {
            // The new direction can equal the old one, and the timer still resets.
            int directionChunck = Random.Range(0, 2);

            if (directionChunck == 0)
            {
                directionMoviment = false;
                timeLastChangeDirecion = 0;
            }
            else if (directionChunck == 1)
            {
                directionMoviment = true;
                timeLastChangeDirecion = 0;
            }
        }

    }
    void Attack()
    {
        PlayerControll.sharedinstance.Alienhit();
    }
    public  void AttackDistance()
    {
        // Only within 2 world units does the alien damage the player, at most once per 2-second
        // attack tick.
        if(Vector2.Distance( alienBody.transform.position, PlayerControll.sharedinstance.transform.position) < 2)
        {
            Attack();
        }
    }
    public void CoinStolen()
    {
        // This draws 0 to 9, and only 1 drops a coin, which gives a ten percent chance.
        int lottery = Random.Range(0, 10);

        if (lottery==1)
        {
            Instantiate(coin,transform.position,transform.rotation);


        }
    }
    public void KillEnemy ( )
    {
        // Two hits in one step both reach here before the deferred destroy; the drops come once.
        if (killed) return;
        killed = true;
        Instantiate(score, scorePosition.position,scorePosition.rotation);
        Destroy(gameObject);
        // Destroy takes effect at the end of the frame, so transform is still readable for the
        // explosion and coin that follow.
        Instantiate(alienExplosion, transform.position, transform.rotation);
        CoinStolen();
        ManageGame.manager.AddScore();
    }
    public void KillAllAlien()
    {
        if (ManageGame.manager.currentGameState== GameState.gameOver || ManageGame.manager.currentGameState== GameState.winLevel || ManageGame.manager.currentGameState == GameState.freezecamera)
        {
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag=="Bullet")
        {
            // Starting at 10, bullets leave 6, then 2, then -2, so the third bullet kills because
            // the check is strictly below zero.
            lifeAlien -= 4f;
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeAlien);
            if (lifeAlien < 0)
            {
                KillEnemy();
            }
        }
        if (otherCollider.tag == "Bomb" || otherCollider.tag=="Black")
        {
            KillEnemy();
        }
        if (otherCollider.tag == "Thunder")
        {
            KillEnemy();
        }
        if (otherCollider.tag == "fire")
        {
            KillEnemy();
        }
        if (otherCollider.tag == "water")
        {
            KillEnemy();
        }
        if (otherCollider.tag == "air")
        {
            KillEnemy();
        }
        // Touching another enemy or a wall reverses the walking direction.
        if (otherCollider.tag == "Enemy" || otherCollider.tag=="Wall" )
        {
            if (directionMoviment == false)
            {
                directionMoviment = true;
            }
            else if (directionMoviment == true)
            {
                directionMoviment = false;
            }
        }
    }
}
