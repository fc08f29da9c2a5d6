using UnityEngine;

/// <summary>
/// Meteor that homes on the first focus target, expires after lifeMeteor seconds and costs the
/// player four hits on contact.
/// </summary>
public class MeteorBehaviour : MonoBehaviour
{
   
    public GameObject explosion;
    public float speedMeteor = 20f;
    public float lifeMeteor = 1.5f;
    private float timePassedSinceBorn;
    private bool leftTheList;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        LifeRocket();
        Movimento();
    }
    //metodo per far cadere la roccia
    private void Movimento(){
        // currentActFocusMeteor must hold at least one entry while a meteor exists.
        Vector3 dir = BossAlienFocus.sharedInstance.currentActFocusMeteor[0].transform.position - transform.position;
        float angle = Mathf.Atan2(dir.y,dir.x)*Mathf.Rad2Deg;
        // The sprite turns to the heading.
        transform.rotation = Quaternion.AngleAxis(angle,Vector3.forward);
        // MoveTowards never overshoots the target; step is speed times frame time, e.g. 20 times
        // 0.02 = 0.4 units.
        transform.position = Vector2.MoveTowards(transform.position,BossAlienFocus.sharedInstance.currentActFocusMeteor[0].transform.position,Time.deltaTime *speedMeteor);
    }

    //metodo x vita della roccia
    private void LifeRocket(){
        timePassedSinceBorn += Time.deltaTime;
        // On expiry, as on impact, the boss is told once through delteRock.
        if(timePassedSinceBorn >= lifeMeteor){
            Destroy(this.gameObject);
            Instantiate(explosion,transform.position,transform.rotation);
            LeaveTheList();
        }
        // The meteor is also removed whenever the state is Play, so it persists only in other
        // states.
        if (ManageGame.manager.currentGameState == GameState.gameOver || ManageGame.manager.currentGameState == GameState.winLevel || ManageGame.manager.currentGameState == GameState.Play)
        {
            Destroy(this.gameObject);
        }
    }
    // metodo x far andare in collisione i proetile
    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if(otherCollider.tag == "Player"){
            Destroy(this.gameObject);
            Instantiate(explosion,transform.position,transform.rotation);
            PlayerControll.sharedinstance.Alienhit();
            PlayerControll.sharedinstance.Alienhit();
            PlayerControll.sharedinstance.Alienhit();
            PlayerControll.sharedinstance.Alienhit();
            LeaveTheList();
        }
        if(otherCollider.tag == "Bomb"|| otherCollider.tag=="Focus" || otherCollider.tag =="Black"){
            Destroy(this.gameObject);
            Instantiate(explosion,transform.position,transform.rotation);
            LeaveTheList();
        }
    }

    private void LeaveTheList(){
        if(leftTheList) return;
        leftTheList = true;
        BIgFootBehaviour.sharedInstance.delteRock();
    }

}
