/*
 * Sets the text of the UI labels in the menus, shop, clothes and weapon pages, inventory,
 * tutorial, game-over and win panels to either English or Italian, and remembers the choice
 * between sessions under the PlayerPrefs key "Language". Start reads the saved code, falls back to
 * "EN" when nothing is stored, and then calls SetLanguageOnTextObjects.
 * ChangeLanguageButtonFunction flips the code, saves it and calls the same method again. The
 * shared state is currentLanguage: both public entry points write it before the apply method reads
 * it. Each label is reached through a public GameObject field set in the Inspector, and that
 * object must carry a UI Text component.
 */
using UnityEngine.UI;
using UnityEngine;

public class LanguageController : MonoBehaviour
{
    /// <summary>
    /// Holds the language code, either "EN" or "IT". It is public, so it is serialized and shown in
    /// the Inspector, but Start replaces it with the saved value before any label is set.
    /// SetLanguageOnTextObjects checks only these two codes, so any other value leaves every label
    /// as it is.
    /// </summary>
    public string currentLanguage;
    /// <summary>
    /// Each GameObject field from here down must be assigned and must have a Text component.
    /// SetLanguageOnTextObjects calls GetComponent&lt;Text&gt;() on each one and writes .text. A
    /// missing object or component throws at that line and stops the rest of the block.
    /// </summary>
    public GameObject bottone100Coins;
    /// <summary>
    /// The panelNPtM fields hold level objective lines. They are numbered "1-", "2-", "3-" in the
    /// text itself and split across Pt1..Pt3 labels, so one panel shows two or three separate
    /// labels.
    /// </summary>
    public GameObject panel3Pt1;
    public GameObject panel3Pt2;
    public GameObject panel4Pt1;
    public GameObject panel4Pt2;
    public GameObject panel4Pt3;
    public GameObject panel5Pt1;
    public GameObject panel5Pt2;
    public GameObject panel6Pt1;
    public GameObject panel6Pt2;
    public GameObject panel6Pt3;
    public GameObject panel7Pt1;
    public GameObject panel7Pt2;
    public GameObject panel7Pt3;

    /// <summary>
    /// These are the three labels of the exit confirmation: the two answer buttons and the question
    /// text.
    /// </summary>
    public GameObject exit;
    public GameObject cancel;
    public GameObject domanda;
    /// <summary>
    /// These hold purchase captions, a line break then a price, except coin50, which asks the
    /// player to watch an ad. The numbers in these names are not the amounts shown anywhere.
    /// </summary>
    public GameObject coin50;
    public GameObject coin100;
    public GameObject coin500;
    public GameObject coin1000;
    public GameObject coin5000;
    public GameObject gold5;
    public GameObject gold10;
    public GameObject gold50;
    public GameObject gold100;
    public GameObject gold250;
    //pagine cmputing
    public GameObject vestiti;
    public GameObject classic;
    public GameObject buyAddressJeans;
    public GameObject addressJeans;
    public GameObject buyArmor;
    public GameObject addressArmor;
    public GameObject buyWAddressMilitare;
    public GameObject addressMilitare;
    public GameObject buyWAddressPolice;
    public GameObject addressPolice;
    public GameObject buyWAddressDemone;
    public GameObject addressDemone;
    public GameObject buyWAddressBlack;
    public GameObject addressBlack;
    public GameObject buyWAddressAstronauta;
    public GameObject addressAstronauta;
    public GameObject buyWAddressDrago;
    public GameObject addressDrago;
    public GameObject buyWAddressHero;
    public GameObject addressHero;
    public GameObject buyWAddressviking;
    public GameObject addressViking;
    public GameObject buyWAddressWoman;
    public GameObject addressWoman;
    //pagine inventario 
    public GameObject exitInventory;
    public GameObject exitInTheGame;
    public GameObject grumpyBeanText;
    public GameObject grumpyBeanText2;

    //inizio
    public GameObject startGame;
    public GameObject tutorial;
    public GameObject shop;
    public GameObject negozioText;
    public GameObject inventarioText;

    //shop
    public GameObject negozianteWelcome;
    public GameObject buttonArmi;
    public GameObject buttonVestiti;
    public GameObject buttonCoinGold;
    public GameObject buttonExit;
    public GameObject negMonText;
    public GameObject negMonText1;
    public GameObject mon50Text;
    public GameObject mon100Text;
    public GameObject mon500Text;
    public GameObject mon1000Text;
    public GameObject mon5000Text;
    public GameObject bean5Text;
    public GameObject bean10Text;
    public GameObject bean50Text;
    public GameObject bean100Text;
    public GameObject bean250Text;
    public GameObject exitShop;
    /// <summary>
    /// These are the level-select buttons 1 to 5 and a back button. The label in the field called
    /// text is set to a single space in both languages.
    /// </summary>
    public GameObject lvl1Button;
    public GameObject lvl2Button;
    public GameObject lvl3Button;
    public GameObject lvl4Button;
    public GameObject lvl5Button;
    public GameObject buttonText;
    public GameObject text;
    /// <summary>
    /// These are the tutorial overlay texts: hints, instruction panels, the numbered steps
    /// panel1text..panel1text2, the mission steps up2text..up2text4, and the skip/next/jump
    /// buttons.
    /// </summary>
    public GameObject tutorialText;
    public GameObject boombText;
    public GameObject frecciaBomb;
    public GameObject panCoinScore;
    public GameObject panCoinScore1;
    public GameObject panCoinScore2;
    public GameObject panCoinScore3;
    public GameObject panJumpShoot1;
    public GameObject panJumpShoot2;
    public GameObject panKit;
    public GameObject panRight;
    public GameObject panLeft;
    public GameObject startTut;
    public GameObject startTut1;
    public GameObject panKit1;
    public GameObject exitTut;
    public GameObject buttonGo;
    public GameObject panel1text;
    public GameObject panel1text1;
    public GameObject panel1text2;
    public GameObject skipTut;
    public GameObject ufoPanel2image5;
    public GameObject up2text;
    public GameObject up2text1;
    public GameObject up2text2;
    public GameObject up2text3;
    public GameObject skip;
    public GameObject up2text4;
    public GameObject buttonSkip;
    public GameObject buttonSkipInG;

    //tutorial
    public GameObject buttonInv;
    public GameObject panelPointsScoreText;
    public GameObject shotBombText;
    public GameObject gameOverToFinishLive;
    public GameObject gameOverToAlEsc;
    public GameObject menuText;
    public GameObject changeLvlTxt;
    public GameObject restartText;
    public GameObject profitText;
    public GameObject scoreText;
    public GameObject maxScoreText;

    //win
    public GameObject panText;
    public GameObject winMenuText;
    public GameObject changeLvlText;
    public GameObject restartTxt;
    public GameObject panScoProfTxt;
    public GameObject scoreTxt;
    public GameObject maxScoreTxt;
    public GameObject buttonBazooka;
    public GameObject buttonLaser;
    public GameObject buttonThunder;
    public GameObject buyWeapTxt;
    public GameObject buttonIce;
    public GameObject buyWeapTxt1;
    public GameObject airCannon;
    public GameObject buyWeapTxt2;
    public GameObject waterCannon;
    public GameObject buyWeapTxt3;
    public GameObject blackHole;
    public GameObject buyWeapTxt4;
    public GameObject axe;
    public GameObject buyWeapTxt7;
    public GameObject gatling;
    public GameObject buyWeapTxt8;
    public GameObject teslaWeap8;
    public GameObject buyWeapTxt9;
    public GameObject magicSword;
    public GameObject buyWeapTxt10;
    public GameObject fireCannon10;
    public GameObject buttExit;

    // Start is called before the first frame update
    void Start()
    {
        // On the first launch the key is not stored yet, and Unity's GetString then returns an
        // empty string, which the check below treats as "no choice made".
        currentLanguage = PlayerPrefs.GetString("Language");

        // Only an empty or null value is replaced. Any other stored string, even one that is
        // neither "EN" nor "IT", is kept as it is.
        if (currentLanguage == null || currentLanguage == string.Empty)
        {
            // Writing the default back means later launches read "EN" directly instead of taking
            // this branch again.
            PlayerPrefs.SetString("Language", "EN");
            currentLanguage = "EN";
        }

        // This runs after currentLanguage is settled, so every label shows the saved language once
        // Start ends.
        SetLanguageOnTextObjects();
    }




    /// <summary>
    /// This takes no parameters and is public, so a UI Button's OnClick list can call it directly.
    /// It toggles between the two codes: from "EN" it switches to "IT", saves it and relabels
    /// everything, and from "IT" the reverse. If currentLanguage holds any other value, neither
    /// branch runs and the click changes nothing, not even the saved preference.
    /// </summary>
    public void ChangeLanguageButtonFunction()
    {
        if (currentLanguage == "EN")
        {
            // The field must be updated before SetLanguageOnTextObjects runs, because that method
            // reads it to pick a block. Swapping these lines would apply the language being left.
            currentLanguage = "IT";
            // Saving here is what lets Start restore the choice on the next launch.
            PlayerPrefs.SetString("Language", "IT");
            SetLanguageOnTextObjects();
            // This only writes to the Unity console and does not check the labels.
            Debug.Log("now the text should be italian");

        }
        else if (currentLanguage == "IT")
        {
            // This mirrors the Italian branch: set the field, persist, reapply, in that order, for
            // the same reason.
            currentLanguage = "EN";
            PlayerPrefs.SetString("Language", "EN");
            SetLanguageOnTextObjects();
            Debug.Log("now the text should be english");
        }
    }

    /// <summary>
    /// Only Start and ChangeLanguageButtonFunction call this. It rewrites every label in one pass,
    /// looking up the Text component anew on each line. Both blocks assign the same set of fields,
    /// so after switching no label keeps text from the other language. A new label needs a field
    /// plus one line in each block; if it gets only one, it keeps whatever text it had when the
    /// other language is applied.
    /// </summary>
    private void SetLanguageOnTextObjects()
    {

        // The two language checks are separate ifs rather than else-if, but currentLanguage holds
        // one value, so at most one block runs per call.
        if (currentLanguage == "EN")
        {

            //bottone100Coins
            bottone100Coins.GetComponent<Text>().text = "Make at least 5 play \n to unlock ";

            //exitInTheGame
            exitInTheGame.GetComponent<Text>().text = "Get out of the game ?";

            //esci
            exit.GetComponent<Text>().text = "exit";
            // Assignments within a block do not depend on each other, so their order only matters
            // when one throws, because the labels after it are then not updated.
            cancel.GetComponent<Text>().text = "cancel";
            domanda.GetComponent<Text>().text = "exit game ?";

            //pagine computing

            vestiti.GetComponent<Text>().text = "clothes";
            // Outfit labels come in price/name pairs, and each price text is only a display
            // string; nothing here reads these numbers back.
            classic.GetComponent<Text>().text = "Classic Bean";
            buyAddressJeans.GetComponent<Text>().text = "15 buy ";
            addressJeans.GetComponent<Text>().text = "jacket jeans";
            buyArmor.GetComponent<Text>().text = "150   buy";
            addressArmor.GetComponent<Text>().text = "armor";
            buyWAddressMilitare.GetComponent<Text>().text = "750  buy";
            addressMilitare.GetComponent<Text>().text = "military bean";
            buyWAddressPolice.GetComponent<Text>().text = "500  buy";
            addressPolice.GetComponent<Text>().text = "police bean";
            buyWAddressDemone.GetComponent<Text>().text = "700  buy";
            addressDemone.GetComponent<Text>().text = "evil bean";
            buyWAddressBlack.GetComponent<Text>().text = "150  buy";
            addressBlack.GetComponent<Text>().text = "smoking bean";
            buyWAddressAstronauta.GetComponent<Text>().text = "10000  buy";
            addressAstronauta.GetComponent<Text>().text = "astronaut ";
            buyWAddressDrago.GetComponent<Text>().text = "450  buy";
            // Here hero and dragon are set in a different order than they are declared. That is
            // harmless because each line touches only its own label.
            addressHero.GetComponent<Text>().text = "hero bean ";
            buyWAddressHero.GetComponent<Text>().text = "7000  buy";
            addressDrago.GetComponent<Text>().text = "DRAGON BEAN ";
            buyWAddressviking.GetComponent<Text>().text = "1500  buy";
            addressViking.GetComponent<Text>().text = "VIKING BEAN ";
            buyWAddressWoman.GetComponent<Text>().text = "300  buy";
            addressWoman.GetComponent<Text>().text = "WOMAN BEAN ";
            //pagine inventario

            exitInventory.GetComponent<Text>().text = "leave inventory";
            grumpyBeanText.GetComponent<Text>().text = "grumpy\n Bean";
            grumpyBeanText2.GetComponent<Text>().text = "Avoid angering the bean";
            //inizio
            startGame.GetComponent<Text>().text = "START GAME";
            tutorial.GetComponent<Text>().text = "tutorial";
            shop.GetComponent<Text>().text = "shop";
            negozioText.GetComponent<Text>().text = "BUY..";
            inventarioText.GetComponent<Text>().text = "UNLOCK..";
            //shop
            negozianteWelcome.GetComponent<Text>().text = "welcome to my shop \n how can I help you?";
            buttonArmi.GetComponent<Text>().text = "WEAPONS";
            buttonVestiti.GetComponent<Text>().text = "clothes";
            buttonCoinGold.GetComponent<Text>().text = "COINS & Emeralds";
            buttonExit.GetComponent<Text>().text = "Leave shop";
            negMonText.GetComponent<Text>().text = "coins";
            negMonText1.GetComponent<Text>().text = "Emeralds";
            // For example, mon50Text shows "100 coins" and mon5000Text shows "10000 coins", so
            // these labels are matched to the amounts displayed, not to the numbers in their
            // names.
            mon50Text.GetComponent<Text>().text = "100 coins";
            mon100Text.GetComponent<Text>().text = "250 coins";
            mon500Text.GetComponent<Text>().text = "500 coins";
            mon1000Text.GetComponent<Text>().text = "5000 coins";
            mon5000Text.GetComponent<Text>().text = "10000 coins";
            bean5Text.GetComponent<Text>().text = "25 Emeralds ";
            bean10Text.GetComponent<Text>().text = "50 Emeralds ";
            bean50Text.GetComponent<Text>().text = "100 Emeralds ";
            bean100Text.GetComponent<Text>().text = "250 Emeralds ";
            bean250Text.GetComponent<Text>().text = "500 Emeralds ";
            exitShop.GetComponent<Text>().text = "exit";
            //menu
            lvl1Button.GetComponent<Text>().text = "level 1";
            lvl2Button.GetComponent<Text>().text = "level 2";
            lvl3Button.GetComponent<Text>().text = "level 3";
            lvl4Button.GetComponent<Text>().text = "level 4";
            lvl5Button.GetComponent<Text>().text = "level 5";
            buttonText.GetComponent<Text>().text = "back";
            // A single space leaves this label visibly empty in both languages.
            text.GetComponent<Text>().text = " ";
            //tutorial
            tutorialText.GetComponent<Text>().text = "tutorial zone ";
            boombText.GetComponent<Text>().text = "bomb";
            frecciaBomb.GetComponent<Text>().text = "USE!!!";
            panCoinScore.GetComponent<Text>().text = "collect the most coins you can so you can buy different objects!!";
            panCoinScore1.GetComponent<Text>().text = "FIND THE GOLD BEANS TO ACCESS RARE OBJECTS";
            panCoinScore2.GetComponent<Text>().text = "THE MORE POINTS YOU GET THE MORE BADASS YOU PROVE TO BE!";
            panCoinScore3.GetComponent<Text>().text = "if you got it, go and prove your worth! fight to be left in peace!";

            // The five appended "\n " pieces add five more lines after the sentence inside this
            // label; the Italian block appends five bare newlines instead.
            panJumpShoot1.GetComponent<Text>().text = "use the right hand fingers (-again, I hope you're using your thumb-) to shoot and jump " + "\n " + "\n " + "\n " + "\n " + "\n ";
            // The dashed line sits on its own row between the jump instruction and the shoot
            // instruction.
            panJumpShoot2.GetComponent<Text>().text = "swype up with your right hand thumb to jump " + "\n " + "------------ - " + "\n" + " tap any point on the right half of the screen to shoot";
            // Six line breaks separate the main instruction from the parenthetical line at the
            // bottom of the label.
            panKit.GetComponent<Text>().text = "collect the bombs for multi-kills and the 1st aid kits to heal" + "\n" + "\n" + "\n" + "\n" + "\n" + "\n(if you're badass you won't need them)";
            panRight.GetComponent<Text>().text = "use the fingers (-I hope you use your thumb-) of your left hand to move horizontally. " + "\n " + "\n" + " swype your finger left and right without lifting it " + "\n ";
            panLeft.GetComponent<Text>().text = "since you're so smart now go left";
            startTut.GetComponent<Text>().text = "welcome to the tutorial " + "\n " + "\n " + "";
            startTut1.GetComponent<Text>().text = "start!!" + "\n";
            panKit1.GetComponent<Text>().text = "if you're hurt, get the 1st aid kit " + "\n to heal";
            exitTut.GetComponent<Text>().text = "exit";
            buttonGo.GetComponent<Text>().text = "Start!";
            // The three panel1text labels carry steps 1, 2 and 3, with the number written into
            // each string.
            panel1text.GetComponent<Text>().text = "1-swype your finger on the " + "\n left half of the screen " + "\n to the direction that you want to move";
            panel1text1.GetComponent<Text>().text = "2-tap the right side of the " + "\n screen to shoot " + "\n or swype up to jump";
            panel1text2.GetComponent<Text>().text = "3- heal with the 1st aid kits " + "\n and collect bombs for multi-kills";
            skipTut.GetComponent<Text>().text = "skip";

            // The mission steps in up2text..up2text4 are numbered 1 to 5 inside the strings. The
            // skip label is set between steps 4 and 5, which does not affect what they display.
            ufoPanel2image5.GetComponent<Text>().text = "destroy the remaining " + "\n aliens ";
            up2text.GetComponent<Text>().text = "1-Destroy the aliens " + "\n before they take over the city";
            up2text1.GetComponent<Text>().text = "2-don't let them escape " + "\n or you'll lose precious points";
            up2text2.GetComponent<Text>().text = "3-If you let many aliens escape " + "\n you lose the game ";
            up2text3.GetComponent<Text>().text = "4- get on the platforms and damage the mothership " + "\n to stop its ray ";


            skip.GetComponent<Text>().text = "skip";
            up2text4.GetComponent<Text>().text = "5- destroy all the aliens and " + "\n conquer the mothership";
            buttonSkip.GetComponent<Text>().text = "next";
            buttonSkipInG.GetComponent<Text>().text = "jump";
            buttonInv.GetComponent<Text>().text = "change " + "\n weapon";
            // Score captions end in " : " and carry no number; this class never writes a score
            // into them.
            panelPointsScoreText.GetComponent<Text>().text = "Score : ";
            shotBombText.GetComponent<Text>().text = "Bomb";
            gameOverToFinishLive.GetComponent<Text>().text = "you lost! you're an old rusty bean...";
            gameOverToAlEsc.GetComponent<Text>().text = "not good Bean, you let too many aliens escape ";
            menuText.GetComponent<Text>().text = "menu";
            changeLvlTxt.GetComponent<Text>().text = "select level";
            restartText.GetComponent<Text>().text = "repeat";
            profitText.GetComponent<Text>().text = "you lost the game and your total score was : ";
            scoreText.GetComponent<Text>().text = "Score : ";
            maxScoreText.GetComponent<Text>().text = "Max Score : ";
            // The win panel captions start here and reuse the menu, level-select and repeat
            // wording of the game-over panel.
            panText.GetComponent<Text>().text = "I'm a strong-Bean";
            winMenuText.GetComponent<Text>().text = "menu";
            changeLvlText.GetComponent<Text>().text = "select level ";
            restartTxt.GetComponent<Text>().text = "repeat";
            panScoProfTxt.GetComponent<Text>().text = "great job! ";
            scoreTxt.GetComponent<Text>().text = "Score : ";
            maxScoreTxt.GetComponent<Text>().text = "Max Score : ";
            // Weapon names and buy-price labels alternate from here on. Each price string is a
            // number followed by "buy", for example "3000  buy".
            buttonBazooka.GetComponent<Text>().text = "bazooka";
            buttonLaser.GetComponent<Text>().text = "Alien laser";
            buttonThunder.GetComponent<Text>().text = "Thunder Cannon";
            buyWeapTxt.GetComponent<Text>().text = "1   buy";
            buttonIce.GetComponent<Text>().text = "Ice cannon";
            buyWeapTxt1.GetComponent<Text>().text = "3000  buy";
            airCannon.GetComponent<Text>().text = "Wind Cannon";
            buyWeapTxt2.GetComponent<Text>().text = "3000  buy";
            waterCannon.GetComponent<Text>().text = "water Cannon";
            buyWeapTxt3.GetComponent<Text>().text = "700  buy";
            blackHole.GetComponent<Text>().text = "Black Hand";
            buyWeapTxt4.GetComponent<Text>().text = "30  buy";
            axe.GetComponent<Text>().text = "Magic AXE";
            buyWeapTxt7.GetComponent<Text>().text = "100 buy";
            gatling.GetComponent<Text>().text = "gatling";
            buyWeapTxt8.GetComponent<Text>().text = "2500  buy";
            teslaWeap8.GetComponent<Text>().text = "tesla weapon";
            buyWeapTxt9.GetComponent<Text>().text = "10000  buy";
            magicSword.GetComponent<Text>().text = "Magic sword";
            buyWeapTxt10.GetComponent<Text>().text = "3000  buy";
            fireCannon10.GetComponent<Text>().text = "fire Cannon";
            // buttExit gets the same "leave inventory" caption as exitInventory.
            buttExit.GetComponent<Text>().text = "leave inventory";
            // coin50 offers watching one ad. The other captions put "buy" and a price on two
            // lines, and the coin and gold sets reuse the 0.50, 0.70 and 0.99 figures.
            coin50.GetComponent<Text>().text = "Watch \n 1 publicity";
            coin100.GetComponent<Text>().text = "buy \n 0.50 e";
            coin500.GetComponent<Text>().text = "buy \n 0.70 e";
            coin1000.GetComponent<Text>().text = "buy \n 0.99 e";
            coin5000.GetComponent<Text>().text = "buy \n 1.99 e";
            gold5.GetComponent<Text>().text = "buy \n 0.50 e";
            gold10.GetComponent<Text>().text = "buy \n 0.70 e";
            gold50.GetComponent<Text>().text = "buy \n 0.99 e";
            gold100.GetComponent<Text>().text = "buy \n 1.49 e";
            gold250.GetComponent<Text>().text = "buy \n 1.99 e";
            // These are the objective lines for the later panels, each a numbered sentence with a
            // line break splitting it across rows.
            panel3Pt1.GetComponent<Text>().text = "1-Destroy the Boss of the Alien " + "\n and win this war";
            panel3Pt2.GetComponent<Text>().text = "2-Don't let the bonus weapon escape you " + "\n Destroy the alien weapon!";
            panel4Pt1.GetComponent<Text>().text = "1-Destroy the demon before " + "\n the island is destroyed";
            panel4Pt2.GetComponent<Text>().text = "2-Salts in the platform " + "\n To go to the next level";
            panel4Pt3.GetComponent<Text>().text = "3-Don't forget to take The Emerald-bean. " + "\n You need it for your purchases!";
            panel5Pt1.GetComponent<Text>().text = "1-Destroy the Wizard and  " + "\n bring the island back in Serenity";
            panel5Pt2.GetComponent<Text>().text = "2-Careful not to get hit by lightning." + "\n The wizard sometimes " + "\n does not let you see it comes";
            panel6Pt1.GetComponent<Text>().text = "1-Destroy the wicked Bean and " + "\n take his weapon!";
            panel6Pt2.GetComponent<Text>().text = "2-Collect the Ice weapon " + "\n Continue the route and finish the final boss!";
            panel6Pt3.GetComponent<Text>().text = "Watch out for the snow. " + "\n Makes bad Jokes";
            panel7Pt1.GetComponent<Text>().text = "1-Survive the longest " + "\n You can and prove your skill!";
            // The 30 seconds here is only text; this class runs no timer.
            panel7Pt2.GetComponent<Text>().text = "2-Levels change " + "\n Every 30 seconds";
            panel7Pt3.GetComponent<Text>().text = "Acquire points, coins and emeralds " + "\n to fill your inventory!";
        }

        // This block sets the same fields as the English one with Italian strings, keeping the
        // same line-break layout in most labels.
        if (currentLanguage == "IT")
        {
            //bottone100Coins
            bottone100Coins.GetComponent<Text>().text = "fai almeno 5 partite " + "\n per sbloccare";

            //exitInTheGame
            exitInTheGame.GetComponent<Text>().text = "uscire dal gioco ?";

            //esci
            exit.GetComponent<Text>().text = "uscire";
            // The exit dialog's question, confirm and cancel labels are set in Italian.
            cancel.GetComponent<Text>().text = "cancela";
            domanda.GetComponent<Text>().text = "uscire dal gioco ?";
            //pagine computing
            vestiti.GetComponent<Text>().text = "vestiti";
            classic.GetComponent<Text>().text = "Classico Bean";
            buyAddressJeans.GetComponent<Text>().text = "15  compra";
            addressJeans.GetComponent<Text>().text = "giacca jeans";
            buyArmor.GetComponent<Text>().text = "150  compra ";
            addressArmor.GetComponent<Text>().text = "armatura";
            buyWAddressMilitare.GetComponent<Text>().text = "750 compra";
            addressMilitare.GetComponent<Text>().text = "militare bean";
            buyWAddressPolice.GetComponent<Text>().text = "500 compra";
            addressPolice.GetComponent<Text>().text = "poliziotto bean";
            buyWAddressDemone.GetComponent<Text>().text = "700 compra";
            addressDemone.GetComponent<Text>().text = "malvaggio bean";
            buyWAddressBlack.GetComponent<Text>().text = "150 compra";
            addressBlack.GetComponent<Text>().text = "smoking bean";
            buyWAddressAstronauta.GetComponent<Text>().text = "10000 compra";
            addressAstronauta.GetComponent<Text>().text = "astronauta ";
            buyWAddressDrago.GetComponent<Text>().text = "450 compra";
            // The dragon outfit keeps the same "DRAGON BEAN " caption in both languages.
            addressDrago.GetComponent<Text>().text = "DRAGON BEAN ";
            addressHero.GetComponent<Text>().text = "eroe bean ";
            buyWAddressHero.GetComponent<Text>().text = "7000 compra";
            buyWAddressviking.GetComponent<Text>().text = "1500 compra";
            addressViking.GetComponent<Text>().text = "VIchingo BEAN ";
            buyWAddressWoman.GetComponent<Text>().text = "300 compra";
            addressWoman.GetComponent<Text>().text = "donna BEAN ";
            //pagine inventario

            exitInventory.GetComponent<Text>().text = "esci dall'inventario";
            grumpyBeanText.GetComponent<Text>().text = "grumpy\n Bean";
            grumpyBeanText2.GetComponent<Text>().text = "non fare arrabbiare il fagiolo";
            //inizio
            startGame.GetComponent<Text>().text = "INIZIA GIOCO";
            tutorial.GetComponent<Text>().text = "tutorial";
            shop.GetComponent<Text>().text = "negozio";
            negozioText.GetComponent<Text>().text = "COMPRA..";
            inventarioText.GetComponent<Text>().text = "SBLOCCA..";
            //shop
            negozianteWelcome.GetComponent<Text>().text = "benvenuto nel mio negozio \n come ti posso aiutare?";
            buttonArmi.GetComponent<Text>().text = "ARMI";
            buttonVestiti.GetComponent<Text>().text = "vestiti ";
            buttonCoinGold.GetComponent<Text>().text = "MONETE E smeraldi";
            buttonExit.GetComponent<Text>().text = "esci dal negozio";
            negMonText.GetComponent<Text>().text = "monete";
            negMonText1.GetComponent<Text>().text = "smeraldi";
            // The same amounts as in English appear with "monete" and "smeraldi".
            mon50Text.GetComponent<Text>().text = "100 monete";
            mon100Text.GetComponent<Text>().text = "250 monete";
            mon500Text.GetComponent<Text>().text = "500 monete";
            mon1000Text.GetComponent<Text>().text = "5000 monete";
            mon5000Text.GetComponent<Text>().text = "10000 monete";
            bean5Text.GetComponent<Text>().text = "25 smeraldi";
            bean10Text.GetComponent<Text>().text = "50 smeraldi";
            bean50Text.GetComponent<Text>().text = "100 smeraldi";
            bean100Text.GetComponent<Text>().text = "250 smeraldi";
            bean250Text.GetComponent<Text>().text = "500 smeraldi";
            exitShop.GetComponent<Text>().text = "esci";
            //menu
            lvl1Button.GetComponent<Text>().text = "livello 1";
            lvl2Button.GetComponent<Text>().text = "livello 2";
            lvl3Button.GetComponent<Text>().text = "livello 3";
            lvl4Button.GetComponent<Text>().text = "livello 4";
            lvl5Button.GetComponent<Text>().text = "livello 5";
            buttonText.GetComponent<Text>().text = "indietro";
            // The same single space as in English leaves this label empty.
            text.GetComponent<Text>().text = " ";

            //tutorial
            tutorialText.GetComponent<Text>().text = "zona tutorial ";
            boombText.GetComponent<Text>().text = "bomba";
            frecciaBomb.GetComponent<Text>().text = "USA!!!";
            panCoinScore.GetComponent<Text>().text = "prendi piu monete che puoi per porter acquistare piu oggetti possibili!!";
            panCoinScore1.GetComponent<Text>().text = "TROVA GLI ORO BEAN PER ACCEDERE A OGGETTI RARI";
            panCoinScore2.GetComponent<Text>().text = "PIU PIUNTI FAI E PIU DAI DIMOSTRAZIONE DI ESSERE UNO TOSTO!";
            panCoinScore3.GetComponent<Text>().text = "se hai capito vai e fai vedere quanto vali!, combatti per avere la tua pace";

            // Five bare newlines give the same five trailing lines as the English version's five
            // "\n " pieces.
            panJumpShoot1.GetComponent<Text>().text = "usa le dita della mano destra (-anche qui spero che usi il pollice-) per sparare e saltare " + "\n\n\n\n\n";
            // The dashed separator line is kept on its own row, as in English.
            panJumpShoot2.GetComponent<Text>().text = "trascina il dito dal basso verso l'alto per saltare " + "\n------------ -" + "\n" + "per sparare tocca una qualsiasi parte della parte destra del tuo schermo";
            panKit.GetComponent<Text>().text = "raccogli i kit di supporto per prendere le bombe e per riaquistare la vita persa" + "\n\n\n\n\n\n(se sei tosto non te la fai togliere)";
            panRight.GetComponent<Text>().text = "usa le dita (-spero che usi il pollice-) della mano sinistra per spostarti in orizzontale." + "\n" + "\n" + "trascina il dito da sinistra a destra senza sollevarlo" + "\n";
            panLeft.GetComponent<Text>().text = "dato che sei sveglio ora vai a sinistra";
            startTut.GetComponent<Text>().text = "benvenuto al tutorial" + "\n" + "\n";
            startTut1.GetComponent<Text>().text = "inizia!!" + "\n";
            panKit1.GetComponent<Text>().text = "se ti sei fatto male, prendi il kit di soccorso" + "\n per guarire";
            exitTut.GetComponent<Text>().text = "esci";
            buttonGo.GetComponent<Text>().text = "Inizia!";
            // This version writes each line break at the start of the next piece instead of the
            // end of the previous one; the rows come out the same way.
            panel1text.GetComponent<Text>().text = "1-trascina un dito sul" + "\nlato sinistro dello schermo" + "\nin base alla direzione che si vuole prendere";
            panel1text1.GetComponent<Text>().text = "2-tocca il lato destro dello" + "\nschermo per sparate altrimenti" + "\ntrascina un dito verso l'alto per saltare";
            panel1text2.GetComponent<Text>().text = "3- ricarica la tua vita e le tue" + "\n munizioni con i kit di supporto";
            // skipTut, skip and buttonSkipInG all show "salta" in Italian, so these three labels
            // read the same here, while in English buttonSkipInG reads "jump".
            skipTut.GetComponent<Text>().text = "salta";

            ufoPanel2image5.GetComponent<Text>().text = "distruggi gli alieni " + "\nrestanti ";
            up2text.GetComponent<Text>().text = "1-Distruggi gli alieni" + "\nprima che distrugano la città";
            up2text1.GetComponent<Text>().text = "2-non far scappare troppi" + "\nalieni altrimenti perdi punti preziosi";
            up2text2.GetComponent<Text>().text = "3-Se fai scappare troppi alieni" + "\nperdi la partita ";
            up2text3.GetComponent<Text>().text = "4-sali sulle travi e danneggia la navicella " + "\nper bloccare il suo raggio ";


            skip.GetComponent<Text>().text = "salta";
            up2text4.GetComponent<Text>().text = "5- distruggi tutti gli alieni e" + "\n conquista la navicella";
            buttonSkip.GetComponent<Text>().text = "prossimo";
            buttonSkipInG.GetComponent<Text>().text = "salta";
            buttonInv.GetComponent<Text>().text = "cambia " + "\n arma";
            // Score captions end in " : " as in English, with "Punti" in place of "Score".
            panelPointsScoreText.GetComponent<Text>().text = "Punti : ";
            shotBombText.GetComponent<Text>().text = "Bomba";
            gameOverToFinishLive.GetComponent<Text>().text = "hai perso, sei un fagiolo scarso";
            gameOverToAlEsc.GetComponent<Text>().text = "non va bene Fagiolo, hai fatto scappare troppi nemici ";
            // The menu caption is "menù" on both the game-over and the win panels.
            menuText.GetComponent<Text>().text = "menù";
            changeLvlTxt.GetComponent<Text>().text = "seleziona livello";
            restartText.GetComponent<Text>().text = "ripeti";
            profitText.GetComponent<Text>().text = "hai perso la partita e quello che hai accumulato è : ";
            scoreText.GetComponent<Text>().text = "Punti : ";
            maxScoreText.GetComponent<Text>().text = "Punti Max : ";

            //win
            panText.GetComponent<Text>().text = "Sono uno strong-Bean";
            winMenuText.GetComponent<Text>().text = "menù";
            changeLvlText.GetComponent<Text>().text = "seleziona livello ";
            restartTxt.GetComponent<Text>().text = "ripeti";
            panScoProfTxt.GetComponent<Text>().text = "ottimo lavoro! ";
            scoreTxt.GetComponent<Text>().text = "Punti : ";
            maxScoreTxt.GetComponent<Text>().text = "Punti Max : ";
            // "bazooka" and "gatling" keep the same text in both languages; the other weapon names
            // are translated.
            buttonBazooka.GetComponent<Text>().text = "bazooka";
            buttonLaser.GetComponent<Text>().text = "Laser alieno";
            buttonThunder.GetComponent<Text>().text = "Cannone fulmine";
            buyWeapTxt.GetComponent<Text>().text = "1 compra";
            buttonIce.GetComponent<Text>().text = "Cannone ghiaccio";
            buyWeapTxt1.GetComponent<Text>().text = "3000 compra";
            airCannon.GetComponent<Text>().text = "Cannone vento";
            buyWeapTxt2.GetComponent<Text>().text = "3000 compra";
            waterCannon.GetComponent<Text>().text = "Cannone acqua";
            buyWeapTxt3.GetComponent<Text>().text = "700 compra";
            blackHole.GetComponent<Text>().text = "Mano Nera";
            buyWeapTxt4.GetComponent<Text>().text = "30 compra";
            axe.GetComponent<Text>().text = "Ascia magica";
            buyWeapTxt7.GetComponent<Text>().text = "100 compra";
            gatling.GetComponent<Text>().text = "gatling";
            buyWeapTxt8.GetComponent<Text>().text = "2500 compra";
            teslaWeap8.GetComponent<Text>().text = "arma tesla";
            buyWeapTxt9.GetComponent<Text>().text = "10000 compra";
            magicSword.GetComponent<Text>().text = "Spada Magica";
            buyWeapTxt10.GetComponent<Text>().text = "3000 compra";
            fireCannon10.GetComponent<Text>().text = "Cannone fuoco";
            buttExit.GetComponent<Text>().text = "esci dall'inventario";
            // The purchase captions keep the English price figures; only the verb changes to
            // "compra" and the ad line to "pubblicità".
            coin50.GetComponent<Text>().text = "guarda \n 1 pubblicità";
            coin100.GetComponent<Text>().text = "compra \n 0.50 e";
            coin500.GetComponent<Text>().text = "compra \n 0.70 e";
            coin1000.GetComponent<Text>().text = "compra \n 0.99 e";
            coin5000.GetComponent<Text>().text = "compra \n 1.99 e";
            gold5.GetComponent<Text>().text = "compra \n 0.50 e";
            gold10.GetComponent<Text>().text = "compra \n 0.70 e";
            gold50.GetComponent<Text>().text = "compra \n 0.99 e";
            gold100.GetComponent<Text>().text = "compra \n 1.49 e";
            gold250.GetComponent<Text>().text = "compra \n 1.99 e";
            // The level objective panels mirror the English numbering and line breaks.
            panel3Pt1.GetComponent<Text>().text = "1-Distruggi il capo degli alieni " + "\n e vinci la questa guerra";
            panel3Pt2.GetComponent<Text>().text = "2-non farti scappare l'arma bonus " + "\n distruggi il raggio alieno!";
            panel4Pt1.GetComponent<Text>().text = "1-Distruggi il demone " + "\n prima che l'isola venga distrutta";
            panel4Pt2.GetComponent<Text>().text = "2-sali sulla piattaforma " + "\n per passare al livello successivo";
            panel4Pt3.GetComponent<Text>().text = "3-non ti scordare di prendere lo smeraldo-bean." + "\n ti serve per i tuoi acquisti!!";
            panel5Pt1.GetComponent<Text>().text = "1-Distruggi lo stergone " + "\n e riporta l'isola nella serenità";
            // This caption spans three rows because it holds two "\n" breaks.
            panel5Pt2.GetComponent<Text>().text = "2-attento a non farti colpire " + "\n dai fulmini. lo stregone avvolte " + "\n non li fa vedere arrivare";
            panel6Pt1.GetComponent<Text>().text = "1-Distruggi il bean malvaggio " + "\n e prendi la sua arma!";
            panel6Pt2.GetComponent<Text>().text = "2-raccolgli l'arma di ghiaccio " + "\n continua il percorso e finisci il boss finale!";
            panel6Pt3.GetComponent<Text>().text = "attento alla neve." + "\n fa brutti scherzi";
            panel7Pt1.GetComponent<Text>().text = "1-sopravvivi il più lungo " + "\n che puoi e dimostra la tua abilità!";
            // As in English, the 30 seconds is display text only.
            panel7Pt2.GetComponent<Text>().text = "2-i livelli cambiano " + "\n ogni 30 secondi";
            panel7Pt3.GetComponent<Text>().text = "acquisisci punti monete " + "\n e smeraldi cosi da riempire il tuo inventario!";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
