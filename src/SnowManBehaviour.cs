/*
 * Runs a ground enemy that walks left or right at a fixed speed and reverses at random intervals
 * or when it touches an Enemy or a Wall. About every 2 seconds it bites the player through
 * PlayerControll.sharedinstance if the player is within 2 units, and it throws carrot projectiles
 * on a 9 second cycle. Weapon triggers lower or end its life, and KillEnemy spawns an explosion
 * and a score effect, may drop a coin and adds to the score. The enemy also removes itself once
 * the game state leaves play.
 */
using UnityEngine;

public class SnowManBehaviour : MonoBehaviour
{

    float timePassedSinceLast = 0; //define in the class
    float timeLastChangeDirecion = 0;
    private float lifeMonster = 10f;
    private bool killed;
    private float monsterSpeed = 5f;
    public bool directionMoviment = true;
    public float timeAttack = 2f;
    public Rigidbody2D monsterBody;
    public GameObject monsterExplosion;

    public GameObject coin;
    public Transform boccaDaFuoco;
    private float attackCarrot = 7f;
    public Transform scorePosition;
    public GameObject score;
    int carrotsThrown;

    private void Awake()
    {
        monsterBody = GetComponent<Rigidbody2D>();
        carrotsThrown = 0;
    }

    private void Update()
    {
        Movimento();
        KillAllAlien();

        FlashAttack();

        timePassedSinceLast += Time.deltaTime;
        timeAttack += Time.deltaTime;
        // timeAttack starts at 2, so the first frame already passes this check, and later checks
        // come about every 2 seconds.
        if (timeAttack > 2f)
        {
            timeAttack = 0;
            // A bite lands only if the player is nearer than 2 units at that moment.
            AttackDistance();
        } //crea l'attacco di prossimità, in cui beccano l'eroe e
        timeLastChangeDirecion += Time.deltaTime;
        ChangeMoviment();
    }

    private void Movimento()
    {
        // true walks toward negative x; the sign of the x scale mirrors the 2.4-sized sprite to
        // face the walking direction.
        if (directionMoviment)
        {
            monsterBody.velocity = new Vector2(-monsterSpeed, monsterBody.velocity.y);
            monsterBody.transform.localScale = new Vector3(2.4f, 2.4f, 2.4f);
        }
        else
        {
            monsterBody.velocity = new Vector2(monsterSpeed, monsterBody.velocity.y);
            monsterBody.transform.localScale = new Vector3(-2.4f, 2.4f, 2.4f);
        }

    }

    private void ChangeMoviment()
    {
        // A new threshold of 5 to 14 seconds is rolled every frame, so a change comes soon after
        // the timer passes 5; the random pick can keep the same direction, but the timer resets
        // either way.
        int changeTime = Random.Range(5, 15);
        if (timeLastChangeDirecion >= changeTime)
        {
            int direcRandom = Random.Range(0, 2);
            if (direcRandom == 0)
            {
                directionMoviment = false;
                timeLastChangeDirecion = 0;
            }
            else if (direcRandom == 1)
            {
                directionMoviment = true;
                timeLastChangeDirecion = 0;
            }


        }
    }

    private void Attack()
    {
        PlayerControll.sharedinstance.Alienhit();
    }

    public void AttackDistance()
    {
        if (Vector2.Distance(monsterBody.transform.position, PlayerControll.sharedinstance.transform.position) < 2f)
        {
            Attack();
        }
    }

    public void FlashAttack()
    {
        if (timePassedSinceLast >= attackCarrot)
        {
            // Each cycle throws carrots while carrotsThrown is 0 or 1, so up to two. The 7 to 9
            // second window then resets the timer and the counter.
            if (!directionMoviment && carrotsThrown <= 1)
            {
                carrotsThrown++;
                // The projectile prefab is loaded from Resources by name and chosen by the walking
                // direction.
                Instantiate(Resources.Load("carrotShotSx"), boccaDaFuoco.transform.position, transform.rotation);
            }

            if (directionMoviment && carrotsThrown <= 1)
            {
                carrotsThrown++;
                Instantiate(Resources.Load("carrotShotDx"), boccaDaFuoco.transform.position, transform.rotation);
            }
        }

        if (timePassedSinceLast >= (attackCarrot + 2))
        {
            timePassedSinceLast = 0;
            carrotsThrown = 0;
        }
    }
    public void CoinStolen()
    {
        // Range(0, 7) gives 0 to 6, so a coin drops with a chance of 1 in 7.
        int random = Random.Range(0, 7);
        if (random == 1)
        {
            Instantiate(coin, transform.position, transform.rotation);
        }
    }

    public void KillEnemy()
    {
        // Two hits in one step both reach here before the deferred destroy; the drops come once.
        if (killed) return;
        killed = true;
        // Destroy takes effect at the end of the frame, so the transform can still be read by the
        // lines below.
        Destroy(this.gameObject);

        Instantiate(monsterExplosion, transform.position, transform.rotation); //Creo l'esplosione
        Instantiate(score, scorePosition.position, scorePosition.rotation);
        CoinStolen();
        ManageGame.manager.AddScore();
    }


    /// <summary>
    /// Removes the enemy with an explosion but without score, score effect or coin.
    /// </summary>
    public void DestoidEnemy()
    {
        Destroy(this.gameObject);

        Instantiate(monsterExplosion, transform.position, transform.rotation);
    }


    public void KillAllAlien()
    {
        // Any of these three states clears the enemy from the scene.
        if (ManageGame.manager.currentGameState == GameState.gameOver || ManageGame.manager.currentGameState == GameState.winLevel || ManageGame.manager.currentGameState == GameState.ready)
        {
            Destroy(this.gameObject);
        }
    }





    //Definire la vita del nemico
    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Bullet")
        {
            // Life starts at 10 and each bullet removes 4, giving 6, 2 and then -2, so the third
            // bullet kills because the check is strictly below zero.
            lifeMonster = lifeMonster - 4;
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeMonster);

            if (lifeMonster < 0)
            {
                KillEnemy();
            }
        }

        if (otherCollider.tag == "Bomb")
        {
            // These tags kill at once and call AddScore once more, on top of the call inside
            // KillEnemy.
            KillEnemy();
            ManageGame.manager.AddScore();
        }


        if (otherCollider.tag == "Thunder")
        {
            KillEnemy();
            ManageGame.manager.AddScore();
        }

        if (otherCollider.tag == "fire")
        {
            KillEnemy();
            ManageGame.manager.AddScore();
        }

        if (otherCollider.tag == "destroid")
        {
            KillEnemy();
            ManageGame.manager.AddScore();
        }

        if (otherCollider.tag == "killTrigger")
        {
            Destroy(this.gameObject); //all'attivazione di questo trigger si attiva un comando che elimina 
                                      // gli alieni ancora in scena
        }


        // Touching another enemy or a wall reverses the walking direction.
        if (otherCollider.tag == "Enemy" || otherCollider.tag == "Wall")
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
