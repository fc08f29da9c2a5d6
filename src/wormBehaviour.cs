/*
 * Runs a ground enemy that walks at a fixed speed and flips direction at random times or when it
 * bumps an Enemy or a Wall. It hurts the player at close range and flashes a fire object on a
 * timer. Update drives all of this, each part on its own timer. Bullet hits wear down life, while
 * several other tags kill at once. KillEnemy pays out rewards only once, guarded by killed.
 */
using UnityEngine;

public class wormBehaviour : MonoBehaviour
{
    private float timePassedSinceLast;
    private float timeLastChangeDirecion;
    /// <summary>
    /// Bullet hits subtract 4, so life goes 10, 6, 2, -2, and the third hit is the one that kills.
    /// </summary>
    private float lifeMonster = 10;
    private bool killed;
    public Rigidbody2D monsterBody;
    public GameObject monsterExplosion;
    private float monsterSpeed = 5f;
    /// <summary>
    /// true walks left with x scale -2; false walks right with x scale 2.
    /// </summary>
    public bool directionMoviment = true;
    public GameObject coin;
    /// <summary>
    /// Starts at 2, so the very first Update already pushes it past 2 and runs a distance check.
    /// </summary>
    public float timeAttack = 2;
    public GameObject fire;
    private float attackFlash = 5;
    public GameObject score;
    public Transform scorePosition;

    private void Awake()
    {
        monsterBody = GetComponent<Rigidbody2D>();
        fire.SetActive(false);
    }

    void Update()
    {
        Movimento();
        KillAllAlien();
        FlashAttack();
     
        timePassedSinceLast += Time.deltaTime;
        
        timeAttack += Time.deltaTime;
        if (timeAttack > 2)
        {
            timeAttack = 0;
            AttackDistance();
        }

        timeLastChangeDirecion += Time.deltaTime;
        ChangeMoviment();
    }
    void Movimento()
    {
        if (directionMoviment)
        {
            monsterBody.velocity = new Vector2(-monsterSpeed, monsterBody.velocity.y);

            monsterBody.transform.localScale = new Vector3(-2f, 2f, 2f);
        }

        else 
        {
            monsterBody.velocity = new Vector2(monsterSpeed, monsterBody.velocity.y);

            monsterBody.transform.localScale = new Vector3(2f, 2f, 2f);
        }
    }
  
    void ChangeMoviment()
    {
        // A new threshold of 5 to 14 whole seconds is drawn every frame, so once the timer passes
        // 14 s a change always happens. The new direction is itself random and can stay the same.
        int timeChange = Random.Range(5, 15);
        if (timeLastChangeDirecion >= timeChange)
        {

            int change = Random.Range(0, 2);
            if (change == 0)
            {
                directionMoviment = false;
                timeLastChangeDirecion = 0;
            }
            else if (change == 1)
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
    public void AttackDistance()
    {
        // Attacks only when the centres are less than 2 units apart at the moment of the check,
        // which happens about every 2 seconds.
        if (Vector2.Distance(monsterBody.transform.position, PlayerControll.sharedinstance.transform.position) < 2f)
        {
            Attack();
        }
    }

    public void FlashAttack()
    {
        // Fire turns on 5 s into each cycle and off at 7 s, when the cycle restarts.
        if (timePassedSinceLast >= attackFlash)
        {
            fire.SetActive(true);
        }
        if (timePassedSinceLast >= attackFlash + 2)
        {
            fire.SetActive(false);
            timePassedSinceLast = 0;
        }

    }

    public void CoinStolen()
    {
        // A 1 in 10 chance of a coin, since prob runs from 0 to 9.
        int prob = Random.Range(0, 10);
        if (prob == 1)
        {
            Instantiate(coin, transform.position, transform.rotation);
        }
    }
    public void KillEnemy()
    {
        // Destroy takes effect at the end of the frame, so transform is still readable below, and
        // a second hit in the same step still reaches here; the drops come once.
        if (killed) return;
        killed = true;
        Destroy(gameObject);
        Instantiate(monsterExplosion, transform.position, transform.rotation);
        Instantiate(score, scorePosition.position, scorePosition.rotation);
        CoinStolen();
        ManageGame.manager.AddScore();
    }

    public void DestoidEnemy()
    {
        // Unlike KillEnemy, this drops no coin and adds no score, and it places the score popup at
        // the worm's own position.
        Destroy(gameObject);
        Instantiate(monsterExplosion, transform.position, transform.rotation);
        Instantiate(score, transform.position, transform.rotation);
    }

    public void KillAllAlien()
    {
        // Removes the worm with no explosion or rewards on gameOver, winLevel or loadLevel.
        if (ManageGame.manager.currentGameState == GameState.gameOver || ManageGame.manager.currentGameState == GameState.winLevel || ManageGame.manager.currentGameState == GameState.loadLevel)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Bullet")
        {
            lifeMonster -= 4;

            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeMonster);

            if (lifeMonster < 0)
            {
                KillEnemy();
            }

        }
        // These tags kill outright, whatever life remains.
        if (otherCollider.tag == "Bomb" || otherCollider.tag == "water" || otherCollider.tag == "Black" || otherCollider.tag == "air")
        {
            KillEnemy();
        }

        if (otherCollider.tag == "destroid")
        {

            KillEnemy();
        }

        if (otherCollider.tag == "killTrigger")
        {
            Destroy(gameObject);
        }

        if (otherCollider.tag == "Thunder" || otherCollider.tag == "FlashEnemy")
        {
            DestoidEnemy();
        }

        if (otherCollider.tag == "Enemy")
        {
            // Bumping into another enemy or a wall reverses the walking direction; the timer for
            // random changes keeps running.
            if (!directionMoviment)
            {

                directionMoviment = true;
            }

            else if (directionMoviment)
            {

                directionMoviment = false;
            }
        }

        if (otherCollider.tag == "Wall")
        {
            if (!directionMoviment)
            {

                directionMoviment = true;
            }

            else if (directionMoviment)
            {

                directionMoviment = false;
            }
        }
    }
}
