/*
 * A trigger zone that acts when the player enters while AttackWithEye.sharedInstance.redEye is
 * false. It copies one entry of BossAlienFocus.sharedInstance.allfocus into slot 0 of
 * currentActFocus. The zone's a value picks the entry: 1 maps to allfocus[0], and so on up to 6,
 * which maps to allfocus[5]. Start writes allfocus[0] there, so every zone's Start sets the same
 * starting value.
 */
using UnityEngine;

public class focus : MonoBehaviour
{
    public static focus sharedInstance;
    public int focusActive;
    /// <summary>
    /// Zone number set in the Inspector; values outside 1 to 6 leave the current focus unchanged.
    /// </summary>
    public int a;

    void Awake()
    {
        sharedInstance = this;
    }
    void Start()
    {
       BossAlienFocus.sharedInstance.currentActFocus[0] = BossAlienFocus.sharedInstance.allfocus[0];
    }

    public void AtcLocalFocus()
    {
        if (focusActive == 1)
        {
            BossAlienFocus.sharedInstance.currentActFocus[0] = BossAlienFocus.sharedInstance.allfocus[0];
            Debug.Log("focus1 attivo!");
        }
        else if (focusActive == 2)
        {
            BossAlienFocus.sharedInstance.currentActFocus[0] = BossAlienFocus.sharedInstance.allfocus[1];
            Debug.Log("focus2 attivo!");
        }
        else if (focusActive == 3)
        {
            BossAlienFocus.sharedInstance.currentActFocus[0] = BossAlienFocus.sharedInstance.allfocus[2];
            Debug.Log("focus3 attivo!");
        }
        else if (focusActive == 4)
        {
            BossAlienFocus.sharedInstance.currentActFocus[0] = BossAlienFocus.sharedInstance.allfocus[3];
            Debug.Log("focus4 attivo!");
        }
        else if (focusActive == 5)
        {
            BossAlienFocus.sharedInstance.currentActFocus[0] = BossAlienFocus.sharedInstance.allfocus[4];
            Debug.Log("focus5 attivo!");
        }
        else if (focusActive == 6)
        {
            BossAlienFocus.sharedInstance.currentActFocus[0] = BossAlienFocus.sharedInstance.allfocus[5];
            Debug.Log("focus6 attivo!");
        }
    }
    private void OnTriggerEnter2D(Collider2D otherCollider)
    {
        if(otherCollider.tag =="Player" && AttackWithEye.sharedInstance.redEye == false)
        {
            focusActive = a;
            AtcLocalFocus();
            // Reset to 0, so focusActive holds a selection only during the call.
            focusActive = 0;
        }
    }
}
