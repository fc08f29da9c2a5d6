/*
 * Runs a boss that repeatedly vanishes in smoke and moves to one of four positions, driven by a
 * single elapsed-time counter. Trigger hits drain a life of 1.0, which is shown as the bar's x
 * scale. Update advances the counter. FoxSvanish then steps through the vanish cycle, and
 * posizioneFox stops the movement animator after a delay that depends on the drawn position.
 * Public methods switch the right arm animator and the rain objects on and off. When life drops
 * below zero, KillEnemy turns off the body, flashAttack, rain and spawners, shows the finish arrow
 * and destroys the fox's object.
 */
using UnityEngine;

public class BossFox: MonoBehaviour {
    public static BossFox sharedInstance;
    /// <summary>
    /// Drives the whole cycle and is reset only at the end of FoxSvanish, so every threshold is
    /// measured from the last reset.
    /// </summary>
    private float timePassedSinceLast;
    private float timeSvanish = 10f;

    public int positionFox;
    public float lifeFox = 1f;
    /// <summary>
    /// Used as 0 or 1 flags. svanishStarted stops the left arm being re-enabled once the smoke is
    /// out, and foxMoved makes the position draw happen once per cycle.
    /// </summary>
    private int svanishStarted; 
    private int foxMoved;
    private bool killed;

    public Animator movimentFox;
    public Animator armDx;
    public Animator armSx;
    public Animator flashAttack;

    public GameObject headFox;
    public GameObject bodyFox;
    public GameObject rainSx;
    public GameObject rainDx;
    public GameObject smokeSvanish;
    public GameObject arrowFinishLvl;
    public Transform startPositionFox;
    public GameObject lifeBar;
    public GameObject coin;
    public GameObject smeraldo;
    public GameObject explosionFox;
    public GameObject spawner;
    public GameObject spawner2;
    public GameObject spawner3;
    public GameObject score;
    public Transform scorePosition;

    /// <summary>
    /// Re-enables the body and the three spawners, refills life and bar, and leaves only
    /// flashAttack enabled among the four animators.
    /// </summary>
    void Start() {
        bodyFox.SetActive(true);
        lifeFox = 1f;

        spawner.SetActive(true);
        spawner2.SetActive(true);
        spawner3.SetActive(true);

        lifeBar.transform.localScale = new Vector2(lifeFox, lifeBar.transform.localScale.y);

        arrowFinishLvl.SetActive(false);
        armDx.enabled = false;
        armSx.enabled = false;
        flashAttack.enabled = true;
        movimentFox.enabled = false;
        smokeSvanish.SetActive(false);
    }

    void Update() {
        timePassedSinceLast += Time.deltaTime;
        Debug.Log(timePassedSinceLast);

        FoxSvanish();
        posizioneFox();
    }

    public void ActArmDx() {
        armDx.enabled = true;
    }

    public void DesActArmDx() {
        armDx.enabled = false;
    }

    public void ActRain() {
        // Each call turns on one side, and neither branch turns the other side off. Two calls
        // before DesActRain can therefore leave both sides on.
        int rainAct = Random.Range(0, 2);

        if(rainAct == 0) {
            rainDx.SetActive(true);
        }

        if(rainAct == 1) {
            rainSx.SetActive(true);
        }
    }

    public void DesActRain() {
        rainSx.SetActive(false);
        rainDx.SetActive(false);
    }

    void FoxSvanish() {
        // Timeline from the last reset, with timeSvanish at 10: the left arm animator turns on at
        // 10 s; smoke turns on and the arm turns off at 11.2 s; the movement animator turns on and
        // a position is drawn at 11.3 s; smoke turns off and all counters reset at 15 s. The cycle
        // stops once life is no longer positive.
        if(lifeFox > 0 && timePassedSinceLast >= timeSvanish) {
            if(svanishStarted == 0) {
                armSx.enabled = true;
            }
            if(timePassedSinceLast >= timeSvanish + 1.2f) {
                smokeSvanish.SetActive(true);
                armSx.enabled = false;
                svanishStarted = 1;
            }

            if(timePassedSinceLast >= timeSvanish + 1.3f && foxMoved == 0) {
                foxMoved = 1;
                movimentFox.enabled = true;
                // Int range with an excluded upper bound, so this draws 0 to 3.
                positionFox = Random.Range(0, 4);
            }

            if(timePassedSinceLast >= timeSvanish + 5) {
                smokeSvanish.SetActive(false);
                timePassedSinceLast = 0;
                foxMoved = 0;
                svanishStarted = 0;
            }
        }
    }

    /// <summary>
    /// Disables the movement animator once the time for the drawn spot has passed: 11.45 s for 0,
    /// 12.05 s for 1, 12.4 s for 2 and 13.05 s for 3, all before the 15 s reset.
    /// </summary>
    public void posizioneFox() {
        if(positionFox == 0 && timePassedSinceLast >= timeSvanish + 1.45f) {
            movimentFox.enabled = false;
        }
        if(positionFox == 1 && timePassedSinceLast >= timeSvanish + 2.05f) {
            movimentFox.enabled = false;
        }
        if(positionFox == 2 && timePassedSinceLast >= timeSvanish + 2.4f) {
            movimentFox.enabled = false;
        }
        if(positionFox == 3 && timePassedSinceLast >= timeSvanish + 3.05f) {
            movimentFox.enabled = false;
        }
    }

    public void CoinStolen() {
        Instantiate(coin, headFox.transform.position, transform.rotation);
        Instantiate(coin, headFox.transform.position, transform.rotation);
        Instantiate(coin, headFox.transform.position, transform.rotation);
        Instantiate(coin, headFox.transform.position, transform.rotation);
        Instantiate(coin, headFox.transform.position, transform.rotation);
        Instantiate(coin, headFox.transform.position, transform.rotation);
    }

    public void Smeraldo() {
        int randomChance = Random.Range(0, 10);
        if(randomChance == 5) {
            Instantiate(smeraldo, transform.position, transform.rotation);
        }
    }

    public void KillEnemy() {
        bodyFox.SetActive(false);
        flashAttack.enabled = false;
        rainDx.SetActive(false);
        rainSx.SetActive(false);
        spawner.SetActive(false);
        spawner2.SetActive(false);
        spawner3.SetActive(false);
        // This sits outside the killed check, so every call spawns a score popup.
        Instantiate(score, scorePosition.position, scorePosition.rotation);
        svanishStarted = 1;
        smokeSvanish.SetActive(false);
        arrowFinishLvl.SetActive(true);
        if(!killed) {
            killed = true;
            Instantiate(explosionFox, headFox.transform.position, transform.rotation);
            CoinStolen();
            Smeraldo();
            ManageGame.manager.AddScore();
            // killed stays set, so a second hit before the deferred destroy drops nothing more.
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Damage per tag is Bullet 0.015, Bomb 0.05, Thunder 0.12, air 0.005, water 0.008 and Black
    /// 0.35. The kill test is strictly below zero. Bullet hits spawn a popup but do not call
    /// AddScore, and only Bullet and Bomb log the life left.
    /// </summary>
    void OnTriggerEnter2D(Collider2D otherCollider) {
        if(otherCollider.tag == "Bullet") {
            lifeFox = lifeFox - 0.015f;
            lifeBar.transform.localScale = new Vector2(lifeFox, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeFox);
            if(lifeFox < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "Bomb") {
            lifeFox = lifeFox - 0.05f;
            lifeBar.transform.localScale = new Vector2(lifeFox, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeFox);
            if(lifeFox < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "Thunder") {
            // Eight Thunder hits leave 1 - 0.96 = 0.04, so the ninth kills at -0.08.
            lifeFox = lifeFox - 0.12f;
            lifeBar.transform.localScale = new Vector2(lifeFox, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if(lifeFox < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "air") {
            lifeFox = lifeFox - 0.005f;
            lifeBar.transform.localScale = new Vector2(lifeFox, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if(lifeFox < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "water") {
            lifeFox = lifeFox - 0.008f;
            lifeBar.transform.localScale = new Vector2(lifeFox, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if(lifeFox < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "Black") {
            // Three Black hits take life from 1 to -0.05, so the third one kills.
            lifeFox = lifeFox - 0.35f;
            lifeBar.transform.localScale = new Vector2(lifeFox, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if(lifeFox < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
    }
}
