/*
 * Runs a boss that fires rock prefabs from a muzzle point, screams on a timer, and loses life from
 * tagged trigger hits until it dies and drops rewards. Update advances one timer, which
 * SoundEffect uses to switch the scream object on and off. Each matching hit lowers life, shows it
 * in the life bar's x scale, spawns a score popup and adds score through ManageGame.manager. Once
 * life falls below zero, KillEnemy runs once: it shows the explosion and finish arrow, destroys
 * the boss, and spawns coins, a possible emerald and one more score popup. Attack and delteRock
 * keep currentMeteor as a first-in, first-out record of the rocks that have been launched.
 */
using System.Collections.Generic;
using UnityEngine;

public class BIgFootBehaviour : MonoBehaviour
{
    /// <summary>
    /// Holds the most recently awakened instance, so other scripts reach the boss through it; if a
    /// scene has two bosses, only the last one to wake is reachable.
    /// </summary>
    public static BIgFootBehaviour sharedInstance;
    public GameObject rock;
    public Rigidbody2D body;
    /// <summary>
    /// Fraction of full health, starting at 1; it is written straight into the life bar's x scale.
    /// </summary>
    private float life = 1;
    private bool killed;
    public GameObject lifeBar;
    private float timePassedSicenLast;
    public GameObject scream;
    public GameObject monsterExplosion;
    public GameObject coin;
    public GameObject smeraldo;
    public GameObject frecciaFinishLvl;
    public Transform boccaDaFuoco;
    public GameObject trail1;
    public GameObject trail2;
    public GameObject score;
    public Transform scorePosition;
    private float delaySound = 5;
    public List<GameObject> currentMeteor = new List<GameObject>();

    void Awake()
    {
        sharedInstance = this;
        body = GetComponent<Rigidbody2D>();
        life = 1;
        // The bar's x scale equals life, so a full bar has scale 1; its y scale is kept.
        lifeBar.transform.localScale = new Vector2(life, lifeBar.transform.localScale.y);
    }

    void Update()
    {
        timePassedSicenLast += Time.deltaTime;
        SoundEffect();
    }

    public void Attack()
    {
        // The rock appears at the muzzle with the muzzle's rotation; this method gives it no
        // velocity.
        GameObject rockShooted = Instantiate(rock, boccaDaFuoco.transform.position, boccaDaFuoco.transform.rotation);
        currentMeteor.Add(rockShooted);

    }
    public void delteRock()
    {
        // Drops the oldest tracked rock from the list without destroying it. On an empty list the
        // index throws ArgumentOutOfRangeException, so call this only while a rock is tracked.
        currentMeteor.Remove(currentMeteor[0]);
    }

    public void Smeraldo()
    {
        // Integer Random.Range excludes the upper bound, so prob runs from 0 to 9 and the emerald
        // drops 1 time in 10.
        int prob = Random.Range(0, 10);
        if (prob == 5)
        {
            Instantiate(smeraldo, transform.position, transform.rotation);
        }
    }

    public void CoinStolen()
    {
        // Fifteen coin copies appear, all at the boss's position.
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
    }

    void SoundEffect()
    {
        // With delaySound 5, the scream turns on at 5 s and goes off at 8.5 s, when the timer
        // resets, so the cycle repeats every 8.5 s.
        if (timePassedSicenLast >= delaySound)
        {
            scream.SetActive(true);
        }
        if (timePassedSicenLast >= delaySound + 3.5f)
        {
            scream.SetActive(false);
            timePassedSicenLast = 0;
        }
    }
    public void KillEnemy()
    {
        // Destroy is deferred to the end of the frame, so a second hit in the same step still
        // reaches here; the drops come once.
        if (killed) return;
        killed = true;
        frecciaFinishLvl.SetActive(true);
        // The object is only removed at the end of the frame, so the effects and drops below still
        // run.
        Destroy(gameObject);
        monsterExplosion.SetActive(true);
        trail1.SetActive(false);
        trail2.SetActive(false);
        frecciaFinishLvl.SetActive(true);
        CoinStolen();
        Smeraldo();
        Instantiate(score, scorePosition.position, scorePosition.rotation);
        // This adds score once more, on top of the AddScore the killing hit has already made.
        ManageGame.manager.AddScore();
    }
    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        // Hits needed from full life: about 40 Thunder, 200 Bullet, 10 Black or 1000 fire.
        // Only a hit whose tag matched rescales the bar, spawns score and adds score.
        if (otherCollider.tag == "Thunder")
        {
            life -= 0.025f;
            lifeBar.transform.localScale = new Vector2(life, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if (life < 0)
            {
                // Life is already negative and was just written to the bar, so this sets the bar
                // back to 0 before the kill.
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if (otherCollider.tag == "Bullet")
        {
            life -= 0.005f;
            lifeBar.transform.localScale = new Vector2(life, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if (life < 0)
            {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if (otherCollider.tag == "Black")
        {
            life -= 0.1f;
            lifeBar.transform.localScale = new Vector2(life, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if (life < 0)
            {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if (otherCollider.tag == "fire")
        {
            life -= 0.001f;
            lifeBar.transform.localScale = new Vector2(life, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if (life < 0)
            {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
    }
}
