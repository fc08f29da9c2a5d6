/*
 * Runs a boss that repeats a timed summoning cycle and takes damage from tagged triggers until its
 * health runs out. Each frame while health is positive, Update advances timePassedSinceLast and
 * ActHorn compares it with a random delay. In each cycle the horn spawner turns on, one of three
 * flashes lights, a monster spawns at the matching point, and FinishAttack then clears everything
 * for the next cycle. flashIndex carries the chosen point from SpawnerFlash to spawnMonster, while
 * act, delayDrawn and numberSpawn keep each step to once per cycle. OnTriggerEnter2D lowers
 * lifeEvil, mirrors it into the health bar, and calls KillEnemy when it falls below zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class EvilBehaviour : MonoBehaviour
{
    public Transform startPositionEvil;
    public GameObject evilExplosion;
    public GameObject coin;
    public GameObject evil;
    private int flashIndex;
   
    /// <summary>
    /// Seconds into the current summoning cycle; FinishAttack sets it back to 0.
    /// </summary>
    public float timePassedSinceLast;
    private float delaySpawn = 4f;
    /// <summary>
    /// Delay before the horn; the first ActHorn call replaces this starting value with a fresh
    /// draw.
    /// </summary>
    private float lightAct = 0.55f;
    /// <summary>
    /// Starts at 1.5, which is also the bar's starting x scale, so the bar begins wider than 1.
    /// </summary>
    public float lifeEvil = 1.5f;
    public GameObject lifeBar;
    public GameObject hornSpawner;
    private bool act = true;
    private bool delayDrawn;
    private bool killed;
    /// <summary>
    /// Counts monsters spawned this cycle; spawnMonster only spawns while it is 0.
    /// </summary>
    private int numberSpawn;
    /// <summary>
    /// This class only ever spawns the first entry.
    /// </summary>
    public List <GameObject> allMonster = new List<GameObject>();
    /// <summary>
    /// Every spawned monster is appended here, and nothing in this class removes entries.
    /// </summary>
    public List <GameObject> currentsMonter = new List<GameObject>();
    /// <summary>
    /// Needs at least three entries, indexed by flashIndex 0 to 2.
    /// </summary>
    public List <Transform> currentPosition = new List<Transform>();
    public GameObject flash;
    public GameObject flash1;
    public GameObject flash2;
    public GameObject flash3;
    public Animator spineWoodenMoviment;
    public GameObject arrowFinishLvl;
    public GameObject score;
    public Transform scorePosition;
    


    // Start is called before the first frame update
    private void Start() {
        gameObject.SetActive(true);
        evil.SetActive(true);
        gameObject.transform.position = startPositionEvil.transform.position;
        spineWoodenMoviment.enabled = true;
        gameObject.transform.position = startPositionEvil.transform.position;
        arrowFinishLvl.SetActive(false);
        lifeEvil = 1.5f;
        lifeBar.transform.localScale = new Vector2(lifeEvil,lifeBar.transform.localScale.y);
    }

    // Update is called once per frame
    void Update()
    {
        // The cycle stops for good once health reaches zero or below.
        if(lifeEvil > 0 && evil.gameObject != null){
            timePassedSinceLast += Time.deltaTime;
            ActHorn();
        }
    }

    public void ActHorn(){
        // delayDrawn marks that this cycle's delay has been drawn; Range(3,7) on ints gives 3 to 6
        // seconds.
        if(!delayDrawn && act == true){
            lightAct = UnityEngine.Random.Range(3,7);
            delayDrawn = true;
        }
        // Example with a delay of 4: the horn turns on at 4 s, the flash at 5 s, the monster
        // spawns at 5.7 s, and everything resets at 6 s.
        if(timePassedSinceLast >= lightAct && delayDrawn && act == true){
            delayDrawn = true;
            hornSpawner.SetActive(true);
        }
        // SpawnerFlash sets act to false, so the flash is chosen once per cycle and flashIndex stays
        // fixed until the spawn.
        if(timePassedSinceLast >= lightAct+1 && act ==true ){
            SpawnerFlash();
        }

        // These checks are separate ifs in this order, so a long frame that jumps past several
        // thresholds runs every due step in the same call, ending with FinishAttack.
        if(timePassedSinceLast >= lightAct +1.7f){
            spawnMonster();
        }
        if(timePassedSinceLast >= lightAct+2){
            FinishAttack();
        }
        
    }

    //creo una cascat di cerchi x dirli dove tirare l'alieno
    public void SpawnerFlash(){
            // The parent flash object turns on each cycle, and exactly one of its three children
            // is then lit.
            flash.SetActive(true);
            // flashIndex picks both the lit flash and, in spawnMonster, the spawn point with the same
            // index.
            flashIndex = UnityEngine.Random.Range(0,3);
            if(flashIndex == 0){
                flash1.SetActive(true);
                flash2.SetActive(false);
                flash3.SetActive(false);
                act = false;
               
            }
            else if(flashIndex == 1){
                flash1.SetActive(false);
                flash2.SetActive(true);
                flash3.SetActive(false);
                act = false;
            }
            else if(flashIndex == 2){
                flash1.SetActive(false);
                flash2.SetActive(false);
                flash3.SetActive(true);
                act = false;
            }
    }

    //creo un alieno uno alla volta
    private void spawnMonster(){
        // This holds only while numberSpawn is 0, so the frames between 1.7 and 2 seconds past the
        // delay add one monster rather than one per frame.
        if(numberSpawn <= 0.1f ){
            if(flashIndex == 0){
                GameObject monster = Instantiate(allMonster[0],currentPosition[0].transform.position,Quaternion.identity);
                currentsMonter.Add(monster);
                numberSpawn ++;
            }
            else if( flashIndex == 1 ){
                GameObject monster = Instantiate(allMonster[0],currentPosition[1].transform.position,Quaternion.identity);
                currentsMonter.Add(monster);
                numberSpawn ++;
            }
            else if(flashIndex == 2){
                GameObject monster = Instantiate(allMonster[0],currentPosition[2].transform.position,Quaternion.identity);
                currentsMonter.Add(monster);
                numberSpawn++;
            }
        }
        
    }
    //finisce l'attacco e disattiva tutte le luci rosse
    public void FinishAttack(){
        // Clearing the timer, delayDrawn and act starts the next cycle with a new random delay.
        timePassedSinceLast = 0;
        delayDrawn = false;
        act = true;
        numberSpawn = 0;
        hornSpawner.SetActive(false);
        flash.SetActive(false);
        flash1.SetActive(false);
        flash2.SetActive(false);
        flash3.SetActive(false);
    }

    public void CoinStolen(){
        Instantiate(coin,transform.position,transform.rotation);
        Instantiate(coin,transform.position,transform.rotation);
        Instantiate(coin,transform.position,transform.rotation);
        Instantiate(coin,transform.position,transform.rotation);
        Instantiate(coin,transform.position,transform.rotation);
        Instantiate(coin,transform.position,transform.rotation);
    }

    public void KillEnemy(){
        // These lines run on every call, so each hit after death calls them again and repeats
        // them, including the score popup.
        evil.SetActive(false);
        spineWoodenMoviment.enabled = false;
        arrowFinishLvl.SetActive(true);
        Instantiate(score,scorePosition.position,scorePosition.rotation);
        // The guard makes the explosion, the six coins and the score happen once.
        if(!killed){
            killed = true;
            Instantiate(evilExplosion,transform.position,transform.rotation);
            CoinStolen();
            ManageGame.manager.AddScore();
        }
        
        
    }
    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        // Bullet hits spawn a score popup and log a message, but unlike the other tags they do not
        // call AddScore. 1.5 / 0.04 is 37.5, so the 38th bullet pushes health below zero.
        if(otherCollider.tag == "Bullet")
            {
                lifeEvil-=0.04f;
                lifeBar.transform.localScale = new Vector2(lifeEvil,lifeBar.transform.localScale.y);
                Instantiate(score,scorePosition.position,scorePosition.rotation);
                Debug.Log("l'alieno è stato colpito e gli hai tolto " + lifeEvil);
                
                if(lifeEvil < 0){
                    // Clamped to 0 because a negative x scale would mirror the bar.
                    lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);
                    KillEnemy();
                }
            }
            // At 0.1 per hit, 15 hits bring 1.5 to about zero, so the kill lands around the 16th
            // hit, depending on float rounding.
            if(otherCollider.tag == "Bomb" || otherCollider.tag == "Thunder"){
                lifeEvil-= 0.1f;
                lifeBar.transform.localScale = new Vector2(lifeEvil,lifeBar.transform.localScale.y);
                Instantiate(score,scorePosition.position,scorePosition.rotation);
                ManageGame.manager.AddScore();
                
                if(lifeEvil <0){
                    lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);
                    KillEnemy();
                }
            }
            // At 0.015 per hit, the kill takes roughly 100 hits.
            if(otherCollider.tag =="air" || otherCollider.tag == "water" ){
                lifeEvil-= 0.015F;
                lifeBar.transform.localScale = new Vector2(lifeEvil,lifeBar.transform.localScale.y);
                Instantiate(score,scorePosition.position,scorePosition.rotation);
                ManageGame.manager.AddScore();
                
                if(lifeEvil < 0){
                    lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);
                    KillEnemy();
                }
            }
            // 0.25 and 1.5 are exact in float, so six hits reach exactly 0, which is not below
            // zero, and the seventh kills.
            if(otherCollider.tag =="Black"){
               lifeEvil-= 0.25F;
               lifeBar.transform.localScale = new Vector2(lifeEvil,lifeBar.transform.localScale.y);
               Instantiate(score,scorePosition.position,scorePosition.rotation);
               ManageGame.manager.AddScore();
                
                if(lifeEvil < 0){
                    lifeBar.transform.localScale = new Vector2(0,lifeBar.transform.localScale.y);
                   KillEnemy();
                }
            }
    }
     
}
