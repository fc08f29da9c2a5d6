/*
 * Holds three pairs of public lists (focus, focusMeteor and FootFocus) and exposes the instance
 * set in Awake so other scripts can reach them. Nothing in this class reads the lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class BossAlienFocus: MonoBehaviour {
    public static BossAlienFocus sharedInstance;
    public List<focus> allfocus = new List<focus>();
    public List<focus> currentActFocus = new List<focus>();

    public List<focusMeteor> allfocusMeteor = new List<focusMeteor>();
    public List<focusMeteor> currentActFocusMeteor = new List<focusMeteor>();

    public List<FootFocus> allfocusFoot = new List<FootFocus>();
    public List<FootFocus> currentActFocusFoot = new List<FootFocus>();

    void Awake() {
        sharedInstance = this;
    }
}
