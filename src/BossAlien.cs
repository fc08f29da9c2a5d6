/*
 * Runs a boss enemy that patrols left and right on a Rigidbody2D and turns its pupil toward the
 * player. It calls PlayerControll.sharedinstance.Alienhit when the player is close. Trigger hits
 * from tagged objects drain a life value that is mirrored in the x scale of a bar. Update adds to
 * two timers, steers the eye and then the body from the shared directionMoviment flag, checks
 * attack range every two seconds, and then may pick a new direction. When life drops below zero,
 * KillEnemy hides the boss, starts the labUfo animator and labAlarm, and enables the finish arrow
 * and collider.
 */
using UnityEngine;

public class BossAlien: MonoBehaviour {
    /// <summary>
    /// Assigned in Awake, so if several instances exist, the last one to wake is the one other code
    /// reaches.
    /// </summary>
    public static BossAlien sharedInstace;
    /// <summary>
    /// Full life is 3.25 and is written straight into the bar's x scale, so the bar's length is the
    /// life left.
    /// </summary>
    private float lifeAlien = 3.25f;
    private float alienSpeed = 1.5f;
    private float timeLastChangeDirecion = 0;
    public float eyeAlienSpeed = 1.5f;
    public float delayTimeAngry;
    public bool directionMoviment = true;
    /// <summary>
    /// Starts at the 2 second threshold, so the first frame's deltaTime already pushes it over and
    /// triggers a range check.
    /// </summary>
    public float timeAttack = 2f;
    private float timeAngry = 20f;
    private bool isAngry = false;
    private bool killed;

    public GameObject bossAlien;
    public Rigidbody2D alienBody;
    public GameObject alienExplosion;
    public GameObject coin;
    public GameObject smeraldo;
    public GameObject lifeBar;
    public GameObject eyeInternal;
    public GameObject lips;
    public Animator labUfo;
    public AudioSource labAlarm;
    public GameObject arrowFinishLvl;
    public GameObject colliderFinish;
    public GameObject text1;
    public GameObject text2;

    private Transform target;
    public Transform startPositionBossAlien;
    public Renderer colorLAb;
    public GameObject score;
    public Transform scorePosition;

    private void Awake() {
        sharedInstace = this;
        labUfo.enabled = false;
        arrowFinishLvl.SetActive(false);
        colliderFinish.SetActive(false);
        alienBody = GetComponent<Rigidbody2D>();
        lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
        colorLAb.material.SetColor("_Color", Color.white);
    }

    public void Start() {
        bossAlien.SetActive(true);
        // FindGameObjectWithTag returns null when no object is tagged Player, so this line throws
        // in that case. MovimentEye reads this target every frame.
        target = GameObject.FindGameObjectWithTag("Player").transform;
        bossAlien.transform.position = startPositionBossAlien.transform.position;
        lifeAlien = 3.25f;
        lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
        arrowFinishLvl.SetActive(false);
        labUfo.enabled = false;
        colorLAb.material.SetColor("_Color", Color.white);
        labAlarm.Stop();
    }

    void Update() {
        timeAttack += Time.deltaTime;
        timeLastChangeDirecion += Time.deltaTime;

        // Eye first, then body, both reading directionMoviment before ChangeMoviment may flip it
        // at the end of the frame.
        MovimentEye();
        Movimento();

        if(timeAttack > 2f) {
            timeAttack = 0;
            AttackDistance();
        }

        ChangeMoviment();
    }

    /// <summary>
    /// True drives the body left at alienSpeed and false drives it right. The sign of the x scale
    /// mirrors the sprite, and one text object is shown for each side. The vertical velocity is
    /// carried over, so falling is left to physics.
    /// </summary>
    void Movimento() {
        if(directionMoviment == true) {
            alienBody.velocity = new Vector2(-alienSpeed, alienBody.velocity.y);
            transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            text1.SetActive(true);
            text2.SetActive(false);
        }
        else {
            alienBody.velocity = new Vector2(alienSpeed, alienBody.velocity.y);
            transform.localScale = new Vector3(-1.5f, 1.5f, 1.5f);
            text2.SetActive(true);
            text1.SetActive(false);
        }
    }

    void MovimentEye() {
        // The world offset from the pupil to the player becomes the pupil's local position after
        // clamping x to -0.5..0.3 and y to -0.1..0.5.
        Vector3 targetDirecion = target.position - eyeInternal.transform.position;

        if(directionMoviment == true) {
            Vector2 pupil = targetDirecion;
            pupil.x = Mathf.Clamp(pupil.x, -0.5f, 0.3f);
            pupil.y = Mathf.Clamp(pupil.y, -0.1f, 0.5f);
            eyeInternal.transform.localPosition = pupil;
        }
        else if(directionMoviment == false) {
            // In this branch both axes are negated before the clamp. An offset of (2, -1) gives
            // (0.3, -0.1) in the first branch but (-0.5, 0.5) here.
            Vector2 pupil = -targetDirecion;
            pupil.x = Mathf.Clamp(pupil.x, -0.5f, 0.3f);
            pupil.y = Mathf.Clamp(pupil.y, -0.1f, 0.5f);
            eyeInternal.transform.localPosition = pupil;
        }
    }

    void ChangeMoviment() {
        // A new limit from 5 to 14 seconds is drawn every frame. A switch can therefore fire on
        // any frame after 5 seconds, and it surely fires once the timer reaches 14.
        int time = Random.Range(5, 15);

        if(timeLastChangeDirecion >= time) {
            // The pick can repeat the current direction, and the timer is reset either way.
            int randomChange = Random.Range(0, 2);
            if(randomChange == 0) {
                directionMoviment = false;
                timeLastChangeDirecion = 0;
            }
            else if(randomChange == 1) {
                directionMoviment = true;
                timeLastChangeDirecion = 0;
            }
        }
    }

    void Attack() {
        PlayerControll.sharedinstance.Alienhit();
    }

    public void AttackDistance() {
        // The distance is measured to PlayerControll.sharedinstance rather than to the tagged
        // target. Only distances under 1.5 units count, and this is checked once per 2 second
        // window.
        if(Vector2.Distance(alienBody.transform.position, PlayerControll.sharedinstance.transform.position) < 1.5f) {
            Attack();
        }
    }

    public void Smeraldo() {
        // Int Random.Range excludes the upper bound, so this draws 0 to 9 and the emerald drops
        // with a 1 in 10 chance.
        int randomChance = Random.Range(0, 10);
        if(randomChance == 5) {
            Instantiate(smeraldo, transform.position, transform.rotation);
        }
    }

    public void CoinStolen() {
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
        Instantiate(coin, transform.position, transform.rotation);
    }

    public void KillEnemy() {
        // killed stays set after the first call, so two hits in one step drop the loot once.
        // Only the bossAlien object is deactivated; this script keeps receiving calls only if it
        // lives on a different object.
        bossAlien.SetActive(false);
        // These state changes run on every call, including repeat calls after death.
        labUfo.enabled = true;
        labAlarm.Play();
        arrowFinishLvl.SetActive(true);
        colliderFinish.SetActive(true);
        if(!killed) {
            killed = true;
            Instantiate(alienExplosion, transform.position, transform.rotation);
            CoinStolen();
            Smeraldo();
            ManageGame.manager.AddScore();
        }
    }

    /// <summary>
    /// Each damaging tag subtracts its own amount, resizes the bar, spawns a score popup and adds
    /// score. The kill test is strictly below zero, so life landing exactly on 0 does not kill.
    /// Nothing here checks killed, so hits after death still lower life and award score.
    /// </summary>
    void OnTriggerEnter2D(Collider2D otherCollider) {
        if(otherCollider.tag == "Bullet") {
            // At 0.05 per bullet, 3.25 lasts about 65 bullets and roughly the next one tips it
            // below zero; float rounding can shift that by one.
            lifeAlien = lifeAlien - 0.05f;
            lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeAlien);
            if(lifeAlien < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "Bomb") {
            lifeAlien = lifeAlien - 0.1f;
            lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if(lifeAlien < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "Thunder") {
            lifeAlien = lifeAlien - 0.1f;
            lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            if(lifeAlien < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        // This tag kills at once, whatever life is left, and leaves the bar unchanged.
        if(otherCollider.tag == "destroid") {
            KillEnemy();
        }
        if(otherCollider.tag == "air") {
            // Air and water take 0.002 and fire takes 0.004, far less than a bullet.
            lifeAlien = lifeAlien - 0.002f;
            lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeAlien);
            if(lifeAlien < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "water") {
            lifeAlien = lifeAlien - 0.002f;
            lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeAlien);
            if(lifeAlien < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "fire") {
            lifeAlien = lifeAlien - 0.004f;
            lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeAlien);
            if(lifeAlien < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                KillEnemy();
            }
        }
        if(otherCollider.tag == "Black") {
            // Six hits leave 0.25, so the seventh kills at -0.25. This branch spawns a second
            // score popup on the kill.
            lifeAlien = lifeAlien - 0.5f;
            lifeBar.transform.localScale = new Vector2(lifeAlien, lifeBar.transform.localScale.y);
            Instantiate(score, scorePosition.position, scorePosition.rotation);
            ManageGame.manager.AddScore();
            Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeAlien);
            if(lifeAlien < 0) {
                lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                Instantiate(score, scorePosition.position, scorePosition.rotation);
                KillEnemy();
            }
        }

        // Touching an Enemy or a Wall flips direction. The direction timer is not reset, so
        // ChangeMoviment may override the flip soon after.
        if(otherCollider.tag == "Enemy") {
            if(directionMoviment == false) {
                directionMoviment = true;
            }
            else if(directionMoviment == true) {
                directionMoviment = false;
            }
        }
        if(otherCollider.tag == "Wall") {
            if(directionMoviment == false) {
                directionMoviment = true;
            }
            else if(directionMoviment == true) {
                directionMoviment = false;
            }
        }
    }
}
