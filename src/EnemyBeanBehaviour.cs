/*
 * Drives a ground enemy that walks left or right, fires paired ice shots on a timer, strikes the
 * player at close range and loses health to tagged triggers. Each frame, Update calls Movimento to
 * apply velocity and facing from directionMoviment, then lets FlashAttack fire on its own timer. A
 * two-second timer gates AttackDistance, and ChangeMoviment may pick a new direction.
 * OnTriggerEnter2D lowers lifeMonster, mirrors it into the health bar's x scale, and calls
 * KillEnemy once it drops below zero. KillEnemy spawns the drops and swaps which level objects are
 * active.
 */
using System;
using UnityEngine;

public class EnemyBeanBehaviour : MonoBehaviour
{

   /// <summary>
   /// Seconds since the ice-shot window last reset; Update advances it and FlashAttack reads and
   /// resets it.
   /// </summary>
   private float timePassedSinceLast = 0;
    public Rigidbody2D monsterBody;
    public GameObject monsterExplosion;
    public GameObject coin;
    /// <summary>
    /// Health runs from 1 down, and each hit writes the same value as the health bar's x scale, so
    /// the bar shrinks with it.
    /// </summary>
    private float lifeMonster = 1f;
    private bool killed;
    /// <summary>
    /// The value is negative, so Movimento's -monsterSpeed gives +10, rightward, when
    /// directionMoviment is true and -10 when it is false.
    /// </summary>
    private float monsterSpeed = -10f;
    public GameObject lifeBar;
    public bool directionMoviment = true;
    /// <summary>
    /// Seconds the ice timer must reach before a volley can fire.
    /// </summary>
    private float attackIce = 5 ;
    public Transform boccaDaFuoco;
    public Transform boccaDaFuoco2;
    public GameObject bazookaIceWin;
    public GameObject spawner1;
    public GameObject spawner2;
    public GameObject limite12;
    public GameObject ActPart2;
    public GameObject smeraldo;
    public GameObject text1;
    public GameObject text2;
    public GameObject score;
    public Transform scorePosition;

    private float timeLastChangeDirecion = 0;
    /// <summary>
    /// Starts at 2, and Update adds deltaTime before checking &gt; 2, so the first proximity check
    /// runs on the very first frame and then about every 2 seconds.
    /// </summary>
    public float timeAttack = 2f;
    private int volleys;
    /// <summary>
    /// Section one is switched on and section two off here; KillEnemy reverses this but for
    /// spawner2, which Passaggio2Five wakes as the player enters section two.
    /// </summary>
    private void Awake() {
        monsterBody = GetComponent<Rigidbody2D>();
        lifeMonster = 1f;
        lifeBar.transform.localScale = new Vector2(lifeMonster, lifeBar.transform.localScale.y);
        spawner1.SetActive(true);
        limite12.SetActive(true);
        ActPart2.SetActive(false);
        spawner2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        Movimento();
        FlashAttack();
        timePassedSinceLast += Time.deltaTime;
        timeAttack += Time.deltaTime;
        // Resetting to 0 rather than subtracting 2 discards the frame's overshoot.
        if(timeAttack > 2){
            timeAttack = 0f;
            AttackDistance();
        }
        //x far andare a destra o a sinistra
        timeLastChangeDirecion += Time.deltaTime;
        ChangeMoviment();
    }

    //metodo x far creare il movimento del monstro
    private void Movimento(){
        // The sign of the x scale sets the facing: 2.4 faces right and -2.4 mirrors the sprite to
        // face left. text1 shows only while facing right, and text2 only while facing left.
        if(directionMoviment){
           monsterBody.velocity = new Vector2(-monsterSpeed,monsterBody.velocity.y);
           monsterBody.transform.localScale = new Vector3(2.4f,2.4f,2.4f);
          text1.SetActive(true);
          text2.SetActive(false);
        }
        else{
            monsterBody.velocity = new Vector2(monsterSpeed,monsterBody.velocity.y);
            monsterBody.transform.localScale = new Vector3(-2.4f,2.4f,2.4f);
           text2.SetActive(true);
          text1.SetActive(false);
        }
    }

    //metodo x cambiare il movimento
    private void ChangeMoviment(){
        // The threshold is redrawn every frame as an int from 5 to 14, so a change becomes
        // possible once the timer passes 5 seconds and is certain by 14. For example, at 6.3
        // seconds only a draw of 5 or 6, a 2 in 10 chance, triggers it.
        int numberRandomChange = UnityEngine.Random.Range(5,15);
        if(timeLastChangeDirecion >= numberRandomChange){
            // The draw is 0 or 1, so the new direction can equal the old one, but the timer resets
            // either way.
            int changeRandomdirection = UnityEngine.Random.Range(0,2);
            if(changeRandomdirection == 0){
                directionMoviment = false;
                timeLastChangeDirecion = 0;
            }
            else if(changeRandomdirection == 1){
                directionMoviment = true;
                timeLastChangeDirecion = 0;
            }
        }
    }

    //metodo x far colpire il giocatore
    private void Attack(){
        // Each proximity strike counts as two hits on the player.
        PlayerControll.sharedinstance.Alienhit();
        PlayerControll.sharedinstance.Alienhit();
    }
    // metodo x far attaccare il ben quando il player si avvicina
    public void AttackDistance(){
        // Distance is measured in world units between the enemy's body and the player, and the
        // strike happens only under 3.
        if(Vector2.Distance(monsterBody.transform.position, PlayerControll.sharedinstance.transform.position)< 3f){
            Attack();
        }
    }
    public void FlashAttack(){
        //fiamme attacco
        if(timePassedSinceLast >= attackIce ){
            // volleys counts those fired in the current window; the check lets only one through per
            // side until the reset below sets volleys back to 0.
            if(directionMoviment == false && volleys <= 0.1){
                volleys++;
                // The prefab name follows the direction, Sx when moving left and Dx when moving
                // right. Both muzzles fire, so a volley is two shots.
                Instantiate(Resources.Load("iceShotEnemySx"),boccaDaFuoco.transform.position,transform.rotation);
                Instantiate(Resources.Load("iceShotEnemySx"),boccaDaFuoco2.transform.position,transform.rotation);
            }
            // Both branches share volleys, so once either fires, the other is skipped as well.
            // Each 7-second cycle gives at most one volley, fired on the first frame at or past 5
            // seconds.
            if (directionMoviment == true && volleys <= 0.1){
                volleys++;
                Instantiate(Resources.Load("iceShotEnemyDx"),boccaDaFuoco.transform.position,transform.rotation);
                Instantiate(Resources.Load("iceShotEnemyDx"),boccaDaFuoco2.transform.position,transform.rotation);
            }
        }
        // Reset happens 2 seconds after firing opens, e.g. at 7 seconds with attackIce 5.
        if(timePassedSinceLast >= attackIce+2){
                timePassedSinceLast = 0;
                volleys = 0;
            }
    }

    //FUNZIONI MONETE
    public void CoinStolen(){
        Instantiate(coin,transform.position,transform.rotation);
        Instantiate(coin,transform.position,transform.rotation);
        Instantiate(coin,transform.position,transform.rotation);

    }

    //FUNZIONE SMERALDO
    public void Smeraldo(){
        // Range on ints excludes the top value, so the draw is 0 to 9, and only 5 drops the
        // emerald: a 1 in 10 chance.
        int randomChance = UnityEngine.Random.Range(0,10);
        if(randomChance == 5){
           Instantiate(smeraldo,transform.position,transform.rotation);
        }
    }
    public void KillEnemy(){
        // A second hit in the same step still reaches here before the deferred destroy; the drops
        // come once.
        if (killed) return;
        killed = true;
        Instantiate(bazookaIceWin,transform.position,transform.rotation);
        // Destroy is deferred to the end of the frame, so the transform reads below still give the
        // enemy's position.
        Destroy(this.gameObject);
        Instantiate(monsterExplosion,transform.position,transform.rotation);
        CoinStolen();
        Smeraldo();
        Instantiate(score,scorePosition.position,scorePosition.rotation);
        spawner1.SetActive(false);
        limite12.SetActive(false);
        ActPart2.SetActive(true);
        // This score is added on top of the per-hit AddScore that the killing trigger already
        // called.
        ManageGame.manager.AddScore();
    }
    public void KillAllAlien(){
        // Does nothing outside the game-over and level-win states.
        if (ManageGame.manager.currentGameState == GameState.gameOver || ManageGame.manager.currentGameState == GameState.winLevel){
            Destroy(this.gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
          // Each damage tag repeats the same steps with its own amount: subtract, resize the bar,
          // spawn a score popup, add score, and kill below zero. A hit always scores, even after
          // killed is set.
          if(otherCollider.tag == "Bullet")
            {
                // Starting from 1, 40 bullet hits bring health to about zero. The kill needs a
                // value below zero, so it lands around the 41st hit, depending on float rounding.
                lifeMonster-=0.025F;
                lifeBar.transform.localScale = new Vector2(lifeMonster,lifeBar.transform.localScale.y);
                Instantiate(score,scorePosition.position,scorePosition.rotation);
                ManageGame.manager.AddScore();

                if(lifeMonster < 0){
                    // Clamped to 0 because a negative x scale would mirror the bar instead of
                    // emptying it.
                    lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);
                    KillEnemy();
                }
            }
            if (otherCollider.tag == "Thunder")
            {
                // Thunder takes 0.1, about 11 hits to kill. Bomb at 0.05, air at 0.001 and fire at
                // 0.002 follow the same pattern with their own amounts.
                lifeMonster -= 0.1f;
                lifeBar.transform.localScale = new Vector2(lifeMonster, lifeBar.transform.localScale.y);
                Instantiate(score, scorePosition.position, scorePosition.rotation);
                ManageGame.manager.AddScore();

                if (lifeMonster < 0)
                {
                    lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                    KillEnemy();
                }
            }
            if (otherCollider.tag == "Bomb")
            {
                lifeMonster -= 0.05f;
                lifeBar.transform.localScale = new Vector2(lifeMonster, lifeBar.transform.localScale.y);
                Instantiate(score, scorePosition.position, scorePosition.rotation);
                ManageGame.manager.AddScore();

                if (lifeMonster < 0)
                {
                    lifeBar.transform.localScale = new Vector2(0, lifeBar.transform.localScale.y);
                    KillEnemy();
                }
            }
            if(otherCollider.tag =="air"){
                lifeMonster-= 0.001F;
                lifeBar.transform.localScale = new Vector2(lifeMonster,lifeBar.transform.localScale.y);
                Instantiate(score,scorePosition.position,scorePosition.rotation);
                ManageGame.manager.AddScore();

                if(lifeMonster < 0){
                    lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);
                    KillEnemy();
                }
            }
            if(otherCollider.tag =="fire"){
                lifeMonster-= 0.002F;
                lifeBar.transform.localScale = new Vector2(lifeMonster,lifeBar.transform.localScale.y);
                ManageGame.manager.AddScore();
                Instantiate(score,scorePosition.position,scorePosition.rotation);

                if(lifeMonster < 0){
                    lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);
                    KillEnemy();
                }
            }
            // Touching another enemy or a wall inverts the direction, but it leaves
            // ChangeMoviment's timer untouched.
            if(otherCollider.tag=="Enemy" || otherCollider.tag=="Wall"){
                    if(directionMoviment == false){
                        directionMoviment = true;
                    }
                   else if (directionMoviment == true){
                        directionMoviment= false;
                    }
                }

    }
}
