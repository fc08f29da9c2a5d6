/*
 * Turns toward the first entry in BossAlienFocus's currentActFocusFoot and moves to it at
 * speedMeteor. It explodes after lifeMeteor seconds or on touching the player, a bomb or a focus,
 * and each explosion reports the rock to BIgFootBehaviour through LeaveTheList. On game over or
 * level win it is destroyed with no explosion and no report.
 */
using UnityEngine;

public class removeRock : MonoBehaviour
{
    public float speedMeteor = 20f;
    public float lifeMeteor = 1.5f;
    private float timePassedSinceBorn;
    private bool leftTheList;
    public GameObject explosion;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Movimento();
        LifeRocket();
    }

    void Movimento()
    {
        // Atan2 of the offset gives the heading in degrees about the z axis; for example, a target
        // straight above gives 90.
        var look = (BossAlienFocus.sharedInstance.currentActFocusFoot[0].transform.position - transform.position);
        var angle = Mathf.Atan2(look.y, look.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);

        this.transform.position = Vector2.MoveTowards(this.transform.position,
            BossAlienFocus.sharedInstance.currentActFocusFoot[0].transform.position, Time.deltaTime * speedMeteor);
    }

    void LifeRocket()
    {
        timePassedSinceBorn += Time.deltaTime;
        if (timePassedSinceBorn >= lifeMeteor)
        {
            // Destroy takes effect at the end of the frame, so transform can still be read for the
            // explosion placed after it.
            Destroy(this.gameObject);
            Instantiate(explosion, transform.position, transform.rotation);
            LeaveTheList();
        }

        if (ManageGame.manager.currentGameState == GameState.gameOver ||
            ManageGame.manager.currentGameState == GameState.winLevel)
        {
            Destroy(this.gameObject);
        }
    }


    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if (otherCollider.tag == "Player")
        {
            Destroy(this.gameObject);
            Instantiate(explosion, transform.position, transform.rotation);
            // Four Alienhit calls make one rock hit count as four alien hits.
            PlayerControll.sharedinstance.Alienhit();
            PlayerControll.sharedinstance.Alienhit();
            PlayerControll.sharedinstance.Alienhit();
            PlayerControll.sharedinstance.Alienhit();
            LeaveTheList();
        }

        if (otherCollider.tag == "Bomb" || otherCollider.tag=="Focus")
        {
            Destroy(this.gameObject);
            Instantiate(explosion, transform.position, transform.rotation);
            LeaveTheList();
        }
    }

    // The boss is told once that this rock is gone, whether it expired or hit something.
    void LeaveTheList()
    {
        // The flag is needed because expiry and a collision can both happen before the deferred
        // Destroy removes the object.
        if (leftTheList) return;
        leftTheList = true;
        BIgFootBehaviour.sharedInstance.delteRock();
    }
}
