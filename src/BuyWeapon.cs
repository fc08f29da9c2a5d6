/*
 * Restores and sells shop items: eleven weapons and eleven outfits. Each item is a pair of
 * GameObjects at the same index in two lists, one shown when the item is owned and one hidden when
 * it is owned. Start reads one PlayerPrefs flag per item and swaps the pair for every flag equal
 * to 1, so purchases carry over between runs. Each Buy method checks one balance on
 * ManageGame.manager (gold or coin), deducts the price, refreshes the currency labels through
 * ViewInGame.sharedInstance, swaps the pair and writes the flag that Start reads next time. Two
 * further methods open and close the coin shop panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuyWeapon : MonoBehaviour {
    public GameObject coinShop;
    
    /// <summary>
    /// Objects shown once a weapon is owned. Indexes 0 to 10 are used directly, so the list needs
    /// at least eleven entries; Start throws at the first missing index whose flag is 1.
    /// </summary>
    public List<GameObject> weapons = new List<GameObject> ();
    /// <summary>
    /// Paired with weapons by index: entry n is hidden when weapon n is owned, for example index 3
    /// with the FireWeapon key.
    /// </summary>
    public List<GameObject> interrogativo = new List<GameObject> ();

    /// <summary>
    /// Outfit objects shown once owned, indexed like weapons, from index 0 for the Jeans key to
    /// index 10 for Woman.
    /// </summary>
    public List<GameObject> address = new List<GameObject> ();
    /// <summary>
    /// Paired with address by index and hidden when that outfit is owned.
    /// </summary>
    public List<GameObject> blockAddress = new List<GameObject> ();

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key never written, so on a first run every check fails
    /// and all items keep the state the scene gives them.
    /// </summary>
    void Start () {


        // Only the exact value 1 counts as owned, matching what the Buy methods write. Each key
        // and list index must stay in step, here ThunderWeapon with 0.
        if (PlayerPrefs.GetInt ("ThunderWeapon") == 1) {

            weapons [0].SetActive (true);
            interrogativo [0].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("SwordWeapon") == 1) {

            weapons [1].SetActive (true);
            interrogativo [1].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("WaterWeapon") == 1) {

            weapons [2].SetActive (true);
            interrogativo [2].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("FireWeapon") == 1) {

            weapons [3].SetActive (true);
            interrogativo [3].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("AirWeapon") == 1) {

            weapons [4].SetActive (true);
            interrogativo [4].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("GatlingWeapon") == 1) {

            weapons [5].SetActive (true);
            interrogativo [5].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("TeslaWeapon") == 1) {

            weapons [6].SetActive (true);
            interrogativo [6].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("AxeWeapon") == 1) {

            weapons [7].SetActive (true);
            interrogativo [7].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("HandWeapon") == 1) {

            weapons [8].SetActive (true);
            interrogativo [8].SetActive (false);

        }


        // Indexes 9 and 10 are restored the same way as the others, but no Buy method in this
        // class writes AlienWeapon or IceWeapon.
        if (PlayerPrefs.GetInt ("AlienWeapon") == 1) {

            weapons [9].SetActive (true);
            interrogativo [9].SetActive (false);

        }

        if (PlayerPrefs.GetInt ("IceWeapon") == 1) {

            weapons [10].SetActive (true);
            interrogativo [10].SetActive (false);

        }

        //Address

        if (PlayerPrefs.GetInt ("Jeans") == 1) {

            // Outfit flags follow the weapon pattern, with address and blockAddress in place of
            // weapons and interrogativo.
            address [0].SetActive (true);
            blockAddress [0].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Armor") == 1) {

            address [1].SetActive (true);
            blockAddress [1].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Military") == 1) {

            address [2].SetActive (true);
            blockAddress [2].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Police") == 1) {

            address [3].SetActive (true);
            blockAddress [3].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Demon") == 1) {

            address [4].SetActive (true);
            blockAddress [4].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("BlackInBean") == 1) {

            address [5].SetActive (true);
            blockAddress [5].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Astronaut") == 1) {

            address [6].SetActive (true);
            blockAddress [6].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Dragon") == 1) {

            address [7].SetActive (true);
            blockAddress [7].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Hero") == 1) {

            address [8].SetActive (true);
            blockAddress [8].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Viking") == 1) {

            address [9].SetActive (true);
            blockAddress [9].SetActive (false);
        }

        if (PlayerPrefs.GetInt ("Woman") == 1) {

            address [10].SetActive (true);
            blockAddress [10].SetActive (false);
        }
    }
    /// <summary>
    /// Every Buy method keeps one order: check the balance, deduct, refresh labels, swap the pair,
    /// then persist. Deducting before UpdateGoldBean is what lets the labels show the new balance.
    /// This item costs 1 gold, so any positive gold balance passes.
    /// </summary>
    public void BuyThunderWeapon () {
        if (ManageGame.manager.gold >= 1) {
            ManageGame.manager.RemoveGold (1);
            ViewInGame.sharedInstance.UpdateGoldBean ();
            // Showing the item now matches what Start will show on the next run once the flag
            // below is written.
            weapons [0].SetActive (true);
            interrogativo [0].SetActive (false);

            // Start compares against exactly 1, so this value and that check must stay the same.
            PlayerPrefs.SetInt ("ThunderWeapon", 1);
        }

    }

    /// <summary>
    /// Priced in coin rather than gold, so it refreshes the coin labels with UpdateCoins. The check
    /// is inclusive, so a balance of exactly 10000 buys it.
    /// </summary>
    public void BuySword () {
        if (ManageGame.manager.coin >= 10000) {
            ManageGame.manager.RemoveCoin (10000);
            ViewInGame.sharedInstance.UpdateCoins ();
            weapons [1].SetActive (true);
            interrogativo [1].SetActive (false);

            PlayerPrefs.SetInt ("SwordWeapon", 1);
        }

    }

    /// <summary>
    /// With coin at 3200 the check passes and 3000 is removed. At 2999 the method returns without
    /// touching the balance, the objects or the flag.
    /// </summary>
    public void BuyWaterCannon () {
        if (ManageGame.manager.coin >= 3000) {
            ManageGame.manager.RemoveCoin (3000);
            ViewInGame.sharedInstance.UpdateCoins ();
            weapons [2].SetActive (true);
            interrogativo [2].SetActive (false);

            PlayerPrefs.SetInt ("WaterWeapon", 1);
        }

    }

    /// <summary>
    /// Same coin price and flow as BuyWaterCannon, differing only in index 3 and the FireWeapon
    /// key.
    /// </summary>
    public void BuyFireCannon () {
        if (ManageGame.manager.coin >= 3000) {
            ManageGame.manager.RemoveCoin (3000);
            ViewInGame.sharedInstance.UpdateCoins ();

            weapons [3].SetActive (true);
            interrogativo [3].SetActive (false);

            PlayerPrefs.SetInt ("FireWeapon", 1);
        }

    }

    public void BuyAirCannon () {
        if (ManageGame.manager.coin >= 3000) {
            ManageGame.manager.RemoveCoin (3000);
            ViewInGame.sharedInstance.UpdateCoins ();

            weapons [4].SetActive (true);
            interrogativo [4].SetActive (false);

            PlayerPrefs.SetInt ("AirWeapon", 1);

        }

    }

    /// <summary>
    /// Priced at 100 gold; as in every Buy method here, a failed check leaves everything unchanged.
    /// </summary>
    public void BuyGatling () {
        if (ManageGame.manager.gold >= 100) {
            ManageGame.manager.RemoveGold (100);
            ViewInGame.sharedInstance.UpdateGoldBean ();
            weapons [5].SetActive (true);
            interrogativo [5].SetActive (false);

            PlayerPrefs.SetInt ("GatlingWeapon", 1);
        }
    }

    public void BuyTesla () {
        if (ManageGame.manager.coin >= 2500) {
            ManageGame.manager.RemoveCoin (2500);
            ViewInGame.sharedInstance.UpdateCoins ();

            weapons [6].SetActive (true);
            interrogativo [6].SetActive (false);

            PlayerPrefs.SetInt ("TeslaWeapon", 1);

        }

    }

    public void BuyAxe () {
        if (ManageGame.manager.gold >= 30) {
            ManageGame.manager.RemoveGold (30);
            ViewInGame.sharedInstance.UpdateGoldBean ();

            weapons [7].SetActive (true);
            interrogativo [7].SetActive (false);

            PlayerPrefs.SetInt ("AxeWeapon", 1);

        }

    }

    public void BuyHand () {
        if (ManageGame.manager.gold >=1000) {
            ManageGame.manager.RemoveGold (1000);
            ViewInGame.sharedInstance.UpdateGoldBean ();
            weapons [8].SetActive (true);
            interrogativo [8].SetActive (false);

            PlayerPrefs.SetInt ("HandWeapon", 1);
        }

    }

    //Address
    public void BuyJeans () {
        // Outfit purchases mirror the weapon ones against address and blockAddress; Jeans costs 15
        // gold and uses index 0.
        if (ManageGame.manager.gold >= 15) {
            ManageGame.manager.RemoveGold (15);
            ViewInGame.sharedInstance.UpdateGoldBean ();
            address [0].SetActive (true);
            blockAddress [0].SetActive (false);

            PlayerPrefs.SetInt ("Jeans", 1);
        }
    }

    public void BuyArmor () {
        if (ManageGame.manager.gold >= 150) {
            ManageGame.manager.RemoveGold (150);
            ViewInGame.sharedInstance.UpdateGoldBean ();
            address [1].SetActive (true);
            blockAddress [1].SetActive (false);

            PlayerPrefs.SetInt ("Armor", 1);
        }

    }

    public void BuyMilitary () {
        // Coin-priced outfits call UpdateCoins and gold-priced ones call UpdateGoldBean. Pairing a
        // price with the other update would leave the charged currency's labels stale.
        if (ManageGame.manager.coin >= 750) {
            ManageGame.manager.RemoveCoin (750);
            ViewInGame.sharedInstance.UpdateCoins ();
            address [2].SetActive (true);
            blockAddress [2].SetActive (false);

            PlayerPrefs.SetInt ("Military", 1);
        }

    }

    public void BuyPolice () {
        if (ManageGame.manager.coin >= 500) {
            ManageGame.manager.RemoveCoin (500);
            ViewInGame.sharedInstance.UpdateCoins ();
            address [3].SetActive (true);
            blockAddress [3].SetActive (false);

            PlayerPrefs.SetInt ("Police", 1);
        }

    }

    public void BuyDemon () {
        if (ManageGame.manager.gold >= 1000) {
            ManageGame.manager.RemoveGold (1000);
            ViewInGame.sharedInstance.UpdateGoldBean ();
            address [4].SetActive (true);
            blockAddress [4].SetActive (false);

            PlayerPrefs.SetInt ("Demon", 1);
        }

    }

    public void BuyBlackInBean () {
        if (ManageGame.manager.coin >= 150) {

            ManageGame.manager.RemoveCoin (150);
            ViewInGame.sharedInstance.UpdateCoins ();
            address [5].SetActive (true);
            blockAddress [5].SetActive (false);

            PlayerPrefs.SetInt ("BlackInBean", 1);
        }

    }

    public void BuyAstronaut () {
        if (ManageGame.manager.coin >= 10000) {
            ManageGame.manager.RemoveCoin (10000);
            ViewInGame.sharedInstance.UpdateCoins ();
            address [6].SetActive (true);
            blockAddress [6].SetActive (false);

            PlayerPrefs.SetInt ("Astronaut", 1);
        }

    }

    public void BuyDragon () {
        if (ManageGame.manager.gold >= 750) {
            ManageGame.manager.RemoveGold (750);
            ViewInGame.sharedInstance.UpdateGoldBean ();
            address [7].SetActive (true);
            blockAddress [7].SetActive (false);

            PlayerPrefs.SetInt ("Dragon", 1);
        }

    }

    public void BuyHero () {
        if (ManageGame.manager.coin >= 7000) {
            ManageGame.manager.RemoveCoin (7000);
            ViewInGame.sharedInstance.UpdateCoins ();
            address [8].SetActive (true);
            blockAddress [8].SetActive (false);

            PlayerPrefs.SetInt ("Hero", 1);
        }

    }

    public void BuyViking () {
        if (ManageGame.manager.coin >= 1500) {
            ManageGame.manager.RemoveCoin (1500);
            ViewInGame.sharedInstance.UpdateCoins ();
            address [9].SetActive (true);
            blockAddress [9].SetActive (false);

            PlayerPrefs.SetInt ("Viking", 1);
        }

    }

    public void BuyWoman () {
        if (ManageGame.manager.gold >= 400) {
            ManageGame.manager.RemoveGold (400);
            ViewInGame.sharedInstance.UpdateGoldBean ();
            address [10].SetActive (true);
            blockAddress [10].SetActive (false);

            PlayerPrefs.SetInt ("Woman", 1);
        }

    }

    /// <summary>
    /// Only shows the coinShop panel; nothing else in this class reads its state.
    /// </summary>
    public void ActShopCoin () {
        coinShop.SetActive (true);
    }

    /// <summary>
    /// Hides the same panel, so the two calls act as open and close. Calling either one twice has
    /// no further effect.
    /// </summary>
    public void ExitCoinShop () {
        coinShop.SetActive (false);
    }
}
