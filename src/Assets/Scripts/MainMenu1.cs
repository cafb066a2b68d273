/*
 * Runs the main menu. On start it rebuilds the menu from PlayerPrefs: saved cash, unlocked levels
 * and owned weapons. It then takes the player through weapon purchase and choice, environment
 * choice and level choice, and shows ads before loading the game scene. Progress lives in
 * PlayerPrefs under several keys: "tcash" holds cash, the bare index strings "0" to "3" mark owned
 * weapons, keys such as "3unlocked" mark levels, and "GunSelect", "elevels" and "level" hold the
 * current picks. The public methods go from the weapon panel through GunSelectionPlay,
 * SetEnviroment, EnviromentGetIndex and SetLevel to GetLevelIndex, and GetLevelIndex will not load
 * until SetLevel has raised the isLevel flag. Purchases and rewarded ads write cash only to
 * PlayerPrefs, and Update copies that stored value into the cash label every frame.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Holds scene references to every menu panel, highlight and label. The hard-coded indexes below
/// fix some array sizes: yellow needs 30 entries, gunYellow and gunSpex need 5, and gunsBuyText and
/// gun2BuyText need at least 4. A shorter array throws IndexOutOfRangeException when its method
/// runs.
/// </summary>
public class MainMenu1 : MonoBehaviour
{
    public GameObject[] enviromentlevel; 	   // Maintain The All Enviroment Level Array 
    /// <summary>
    /// Indexed by the environment number passed to SetEnviroment. This class only ever activates
    /// these entries and never hides one.
    /// </summary>
    public GameObject[] levelsButtons;     	  // Maintain The All Level Selesction Array
    /// <summary>
    /// Shown by SetEnviroment and hidden again by LevelToEnviromet using the saved "elevels" value,
    /// so its indexes must match levelsButtons and the environment numbers.
    /// </summary>
    public GameObject[] levelsScrolls;   	 // Maintain The All Scroll View  
    /// <summary>
    /// Index matches the level number used in the "N" + "unlocked" keys. Start's unlock loop begins
    /// at 1, so entry 0 keeps its scene state. LockLevel animates these entries.
    /// </summary>
    public GameObject[] lockButtons;      	// Level Lock Button State
    /// <summary>
    /// Hidden in Start for owned weapons. BuyGun also looks under each entry's parent for children
    /// named "Buy" and "Play", so every entry must sit under a parent that has both.
    /// </summary>
    public GameObject[] gunslockButtons;	// Weapon Lock Button State 
    /// <summary>
    /// SetLevel turns on exactly one of the first 30 entries and turns off the other 29, so the
    /// highlight marks the level last picked.
    /// </summary>
    public GameObject[] yellow; 			// Show Level Selesction Panel Picture
    /// <summary>
    /// Two-entry highlight pair toggled by SetEnviroment, with index 0 for the first environment
    /// and index 1 for the second.
    /// </summary>
    public GameObject[] enviromenYellow;     // Show Enviroment Selesction Panel Picture 
    public GameObject[] gunYellow; 			// Show Weapons Selesction Panel Picture
    public GameObject[] gunPriceImg;  	     // Weapon Select Money Image
    public GameObject[] gunSmallLock; 		 // Weapon Lock Image
    public GameObject[] gun2PriceImg;         // Statistics  Weapons Money Image  
    /// <summary>
    /// Start only switches these on, for owned weapons. Weapons not yet owned keep whatever active
    /// state the scene gives them. BuyGun turns on the "Play" child found under gunslockButtons
    /// rather than using this array.
    /// </summary>
    public GameObject[] gunsPlayButtons; 	   // Weapons Play Buttons 	
    /// <summary>
    /// Opened by ShowRewardedAd when no ad is ready and by HandleShowResult when an ad fails. It is
    /// closed by RevardPanel.
    /// </summary>
    public GameObject videoAddPanel; 		  // Shown When The Video Ad Is Not Available
    /// <summary>
    /// Hidden in Start when AdsScript.MarketLink is null. After that, MainToGunSelection and
    /// GunSelectionMainTo hide or show it, but only while the device reports local-area-network
    /// reachability.
    /// </summary>
    public GameObject screen;
    public GameObject levelSelectionPanel;  // Active UI level Selesction Panel
    public GameObject enviromenSelectionPanel;	// Active UI enviroment Selesction Panel
    public GameObject gunsSlectionPanel;    // Active UI Weapons Selesction Panel
    /// <summary>
    /// Sound keeps one of these two objects active: soundOFF while the global volume is 0, and
    /// soundON while it is 1.
    /// </summary>
    public GameObject soundON;				// De-Active Game Sound
    public GameObject soundOFF;				// Active Game Sound
    public GameObject quitPanel; 			// Active UI Game Quit Panel
    public GameObject loadingPanel; 		// Active UI Loading Panel
    /// <summary>
    /// BuyGun shows it when a purchase fails and hides it when one succeeds. MoneyPanel also hides
    /// it.
    /// </summary>
    public GameObject notEnoughMoneyPanel;	// De-Active Not Enough Money Panel
    /// <summary>
    /// Five statistics panels. GunSelection shows the one matching the chosen weapon and hides the
    /// other four.
    /// </summary>
    public GameObject[] gunSpex;			// Active Weapons Statistics
    public GameObject[] gunsBuyPriceText;
    /// <summary>
    /// Start fills these labels from lockGunsPrice. BuyGun looks under each label's parent for
    /// children named "GunPrice", "price" and "Gun", so those names must exist there.
    /// </summary>
    public Text[] gunsBuyText; 			   // Weapons Detail Text
    /// <summary>
    /// Element 0 is the cash label rewritten every frame by Update. Element 1 is used as the prompt
    /// that GetLevelIndex fills when no level was picked and that SetLevel hides again.
    /// </summary>
    public Text[] totalScoreText; 		  // Main Menu Cash Text
    /// <summary>
    /// Statistics-panel price labels, filled in Start. BuyGun looks under each parent for
    /// "GunPrice2" and "price2".
    /// </summary>
    public Text[] gun2BuyText;			 // Weapons Statistics Cash Text
    public GameObject[] linksButton;

    /// <summary>
    /// Price of each purchasable weapon, indexed by gunId in BuyGun. Its four entries limit BuyGun
    /// to ids 0 to 3. Start also copies each price into both rows of price labels, so 25000 shows
    /// as the text "25000" for weapon 1.
    /// </summary>
    int[] lockGunsPrice = { 15000, 25000, 30000, 45000 };	// Weapons Cash/Money

    /// <summary>
    /// Scratch value for the level-unlock loop in Start. A missing key does not equal "true", so a
    /// level with no saved key stays locked.
    /// </summary>
    string levelStr;
    int totalScore;
    /// <summary>
    /// Running total of ad rewards granted while this component exists. It starts at zero each time
    /// the menu loads because it is not read back from "VCash".
    /// </summary>
    int videoCash;
    /// <summary>
    /// Working copy of the stored cash. BuyGun and HandleShowResult reload it from PlayerPrefs
    /// before each use, so the saved "tcash" value is what counts.
    /// </summary>
    int tCash;
    bool isisEnvirment;
    /// <summary>
    /// Raised by SetLevel and lowered by GetLevelIndex. It gates scene loading until a level has
    /// been picked since the last load attempt.
    /// </summary>
    bool isLevel;
    bool videoAdd;
    GameMainService MainObj;

    #region UnityFunction

    /// <summary>
    /// Runs once before the first Update. It seeds cash if none is saved, then shows or hides
    /// locks, prices and play buttons to match the saved unlocks, and fills the price labels.
    /// </summary>
    void Start()
    {
        // The banner stays up on the main menu. MainToGunSelection removes it while the weapon
        // panel is open, and GunSelectionMainTo shows it again.
        AdsScript.ShowTopRightBanner();

        // Seeds the balance on first run only. The HasKey check leaves an existing balance
        // untouched, and every later read of "tcash" finds a stored value.
        if (!PlayerPrefs.HasKey("tcash"))
            PlayerPrefs.SetInt("tcash", 50000000);
        // Starts with the quit confirmation closed. QuitPanel opens it and NoQuit closes it.
        quitPanel.SetActive(false);

        // Level Unlock
        for (int i = 1; i < lockButtons.Length; i++)
        {
            // The key is the level number followed by "unlocked", e.g. "3unlocked" for level 3.
            // Only the exact, case-sensitive string "true" unlocks a level.
            levelStr = PlayerPrefs.GetString(i + "unlocked");
            if (levelStr.Equals("true"))
            {
                lockButtons[i].SetActive(false);
            }
        }

        // Weapons Unlock
        for (int i = 0; i < gunslockButtons.Length; i++)
        {
            // Weapon ownership keys are the bare index strings "0", "1" and so on, the same keys
            // BuyGun writes, so a purchase survives a reload. Each of the following loops repeats
            // this check for a different group of objects and runs to its own array's length, so
            // the groups may differ in size.
            if (PlayerPrefs.GetString("" + i).Equals("true"))
            {
                gunslockButtons[i].SetActive(false);
            }
        }

        // Weapons Cash Text
        for (int i = 0; i < gunsBuyText.Length; i++)
        {
            if (PlayerPrefs.GetString("" + i).Equals("true"))
            {
                // Hides the price text of an owned weapon so only weapons still for sale show a
                // price.
                gunsBuyText[i].gameObject.SetActive(false);
            }
        }

        // Weapons Money Image
        for (int i = 0; i < gunPriceImg.Length; i++)
        {
            if (PlayerPrefs.GetString("" + i).Equals("true"))
            {
                // Hides the money icon beside an owned weapon's price.
                gunPriceImg[i].SetActive(false);
            }
        }

        // Weapons Lock Image
        for (int i = 0; i < gunSmallLock.Length; i++)
        {
            if (PlayerPrefs.GetString("" + i).Equals("true"))
            {
                // Hides the small padlock on an owned weapon's card.
                gunSmallLock[i].SetActive(false);
            }
        }

        // Statistics Weapons Money Image
        for (int i = 0; i < gun2PriceImg.Length; i++)
        {
            if (PlayerPrefs.GetString("" + i).Equals("true"))
            {
                // The statistics panel has its own money icons, hidden here the same way as the
                // selection cards.
                gun2PriceImg[i].SetActive(false);
            }
        }

        // Statistics Weapons Cash Text
        for (int i = 0; i < gun2BuyText.Length; i++)
        {
            if (PlayerPrefs.GetString("" + i).Equals("true"))
            {
                // Hides the statistics panel's price text for owned weapons.
                gun2BuyText[i].gameObject.SetActive(false);
            }
        }

        // Weapons Play Buttons
        for (int i = 0; i < gunsPlayButtons.Length; i++)
        {
            if (PlayerPrefs.GetString("" + i).Equals("true"))
            {
                // Play buttons are only turned on here, never off, so an owned weapon gets its
                // play button after a reload.
                gunsPlayButtons[i].SetActive(true);

            }
        }

        // Weapons Cash Text
        gunsBuyText[0].text = "" + lockGunsPrice[0];
        // Price labels are written even for owned weapons. Those labels were hidden above, so the
        // text only shows for weapons still for sale.
        gunsBuyText[1].text = "" + lockGunsPrice[1];
        gunsBuyText[2].text = "" + lockGunsPrice[2];
        gunsBuyText[3].text = "" + lockGunsPrice[3];

        // The statistics labels get the same prices in the same order, which keeps the two rows
        // consistent for weapons 0 to 3.
        gun2BuyText[0].text = "" + lockGunsPrice[0];
        gun2BuyText[1].text = "" + lockGunsPrice[1];
        gun2BuyText[2].text = "" + lockGunsPrice[2];
        gun2BuyText[3].text = "" + lockGunsPrice[3];

        // This is a reference check against null, so any assigned link, whatever its content,
        // leaves the screen object visible.
        if (AdsScript.MarketLink == null)
        {
            screen.SetActive(false);
        }
    }

    /// <summary>
    /// Polling PlayerPrefs each frame lets BuyGun and the ad reward change cash without touching
    /// the label. For example, buying weapon 0 from 50000 shows 35000 on the next frame.
    /// </summary>
    void Update()
    {
        // Reads the saved value directly, so the label follows any write to "tcash" made
        // elsewhere.
        totalScoreText[0].text = "" + PlayerPrefs.GetInt("tcash");
    }

    /// <summary>
    /// Asks Unity Ads to play the "rewardedVideo" placement. Any reward arrives later through
    /// HandleShowResult, not in this method.
    /// </summary>
    public void ShowRewardedAd()
    {
        // IsReady is false while the placement has no ad loaded, and then the player sees the
        // unavailable panel instead of an ad.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The callback receives the outcome once the ad closes. That is where cash is granted,
            // so the reward depends on it being attached.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            // No ad is shown and no cash changes on this path.
            videoAddPanel.SetActive(true);
        }
    }
	
	// Video Ad Panel
    public void RevardPanel()
    {
        // Closes the ad-unavailable panel opened by ShowRewardedAd or a failed ad.
        videoAddPanel.SetActive(false);
    }
	
	// If Get The Video Ad Reward
    void HandleShowResult(ShowResult result)
    {
        print("control");
        // Only a finished ad grants cash. A skipped ad just logs, and a failed ad reopens the
        // unavailable panel.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Adds to the in-memory total and saves it as "VCash". Two finished ads in one
                // menu session save 3000.
                videoCash += 1500;
                PlayerPrefs.SetInt("VCash", videoCash);

                totalScore = PlayerPrefs.GetInt("totalscore");
                // Adds the reward to the saved balance, so 20000 becomes 21500. Update shows the
                // new value on the next frame.
                tCash = (PlayerPrefs.GetInt("tcash") + 1500);
                PlayerPrefs.SetInt("tcash", tCash);
                break;

            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;

            case ShowResult.Failed:
                // Reuses the unavailable panel so the player sees a failure the same way as an ad
                // that was never ready.
                videoAddPanel.SetActive(true);
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    /// <summary>
    /// Chooses the environment: it highlights one of the two environment pictures, saves the choice
    /// and shows that environment's level buttons and scroll view.
    /// </summary>
    public void SetEnviroment(int elevels)
    {
        // Before environment 1's list opens, scroll 0 is hidden so the two lists do not show
        // together. Choosing 0 hides nothing.
        if(elevels == 1){
            levelsScrolls[0].SetActive(false);
        }
        // Any value other than 1 highlights environment 0, because default and case 0 do the same
        // thing. The value is still used as an index below.
        switch (elevels)
        {
            default:
                enviromenYellow[0].SetActive(true);
                enviromenYellow[1].SetActive(false);
                break;

            case 0:
                enviromenYellow[0].SetActive(true);
                enviromenYellow[1].SetActive(false);
                break;

            case 1:
                enviromenYellow[0].SetActive(false);
                enviromenYellow[1].SetActive(true);
                break;

        }
        // Saved before the arrays are used. LevelToEnviromet reads it back to hide the same scroll
        // when the player goes back.
        PlayerPrefs.SetInt("elevels", elevels);
        // elevels must be a valid index into both levelsButtons and levelsScrolls. Otherwise this
        // throws after the choice has already been saved.
        levelsButtons[elevels].SetActive(true);
        levelsScrolls[elevels].SetActive(true);
    }
	
	//Enviroment Index On Level Selesction Scene
    public void EnviromentGetIndex()
    {

        // Moves from environment choice to level choice. Nothing is saved here, since
        // SetEnviroment has already stored "elevels".
        enviromenSelectionPanel.SetActive(false);

        levelSelectionPanel.SetActive(true);

    }

    /// <summary>
    /// Records the picked level: it raises the isLevel flag, hides the prompt, highlights one level
    /// picture and saves the level number.
    /// </summary>
    public void SetLevel(int gameLevel)
    {
        // Raising the flag here is what later lets GetLevelIndex start loading.
        isLevel = true;
        if (isLevel == true)
        {
            // Hides a "Please Select The Level" prompt left over from an earlier GetLevelIndex
            // call without a pick.
            totalScoreText[1].gameObject.SetActive(false);
        }
        // Each case turns on one of yellow's 30 entries and turns off the rest. For example,
        // gameLevel 4 leaves only yellow[4] active. A value outside 0 to 29 matches no case, so
        // the highlights stay as they were while the level is still saved below.
        switch (gameLevel)
        {
            // 1st Level Enviroment
            case 0:
                // Cases 0 to 29 differ only in which single index receives true. Adding a level
                // means another entry in yellow and another case written the same way.
                yellow[0].SetActive(true);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 2nd Level Enviroment
            case 1:
                yellow[0].SetActive(false);
                yellow[1].SetActive(true);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 3rd Level Enviroment
            case 2:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(true);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 4th Level Enviroment
            case 3:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(true);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 5th Level Enviroment
            case 4:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(true);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 6th Level Enviroment
            case 5:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(true);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 7th Level Enviroment
            case 6:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(true);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 8th Level Enviroment
            case 7:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(true);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 9th Level Enviroment
            case 8:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(true);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 10th Level Enviroment
            case 9:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(true);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 11th Level Enviroment
            case 10:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(true);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 12th Level Enviroment
            case 11:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(true);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 13th Level Enviroment
            case 12:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(true);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 14th Level Enviroment
            case 13:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(true);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 15th Level Enviroment
            case 14:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(true);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 16th Level Enviroment
            case 15:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(true);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 17th Level Enviroment
            case 16:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(true);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 18th Level Enviroment
            case 17:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(true);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 19th Level Enviroment
            case 18:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(true);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 20th Level Enviroment
            case 19:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(true);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 21st Level Enviroment
            case 20:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(true);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 22nd Level Enviroment
            case 21:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(true);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 23th Level Enviroment
            case 22:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(true);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 24th Level Enviroment
            case 23:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(true);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 25th Level Enviroment
            case 24:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(true);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 26th Level Enviroment
            case 25:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(true);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 27th Level Enviroment
            case 26:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(true);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 28th Level Enviroment
            case 27:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(true);
                yellow[28].SetActive(false);
                yellow[29].SetActive(false);
                break;

            // 29th Level Enviroment
            case 28:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(true);
                yellow[29].SetActive(false);
                break;

            // 30th Level Enviroment
            case 29:
                yellow[0].SetActive(false);
                yellow[1].SetActive(false);
                yellow[2].SetActive(false);
                yellow[3].SetActive(false);
                yellow[4].SetActive(false);
                yellow[5].SetActive(false);
                yellow[6].SetActive(false);
                yellow[7].SetActive(false);
                yellow[8].SetActive(false);
                yellow[9].SetActive(false);
                yellow[10].SetActive(false);
                yellow[11].SetActive(false);
                yellow[12].SetActive(false);
                yellow[13].SetActive(false);
                yellow[14].SetActive(false);
                yellow[15].SetActive(false);
                yellow[16].SetActive(false);
                yellow[17].SetActive(false);
                yellow[18].SetActive(false);
                yellow[19].SetActive(false);
                yellow[20].SetActive(false);
                yellow[21].SetActive(false);
                yellow[22].SetActive(false);
                yellow[23].SetActive(false);
                yellow[24].SetActive(false);
                yellow[25].SetActive(false);
                yellow[26].SetActive(false);
                yellow[27].SetActive(false);
                yellow[28].SetActive(false);
                yellow[29].SetActive(true);
                break;
        }
        // Saved without a range check, so whatever number the button passes is what gets stored
        // under "level".
        PlayerPrefs.SetInt("level", gameLevel);
    }

    /// <summary>
    /// Starts the scene load, but only if a level was picked since the last attempt. Otherwise it
    /// shows a prompt and does nothing else.
    /// </summary>
    public void GetLevelIndex()
    {
        if (!isLevel)
        {
            // Reuses the label that SetLevel hides, so picking a level clears the message.
            totalScoreText[1].text = "Please Select The Level";
            return;
        }
        else
        {
            // The flag is checked before anything is hidden, so on the failing path the prompt
            // stays visible.
            totalScoreText[1].gameObject.SetActive(false);
        }
        // Lowered before loading so another call needs a fresh SetLevel, which blocks a second
        // load started by repeated taps.
        isLevel = false;

        // The coroutine is started by its name as a string. Renaming Loadding breaks this call at
        // run time rather than at compile time.
        StartCoroutine("Loadding");
    }

    /// <summary>
    /// Highlights one of five weapons and shows its statistics panel. An index outside 0 to 4
    /// changes nothing. It does not check whether the weapon is owned, so the player can view a
    /// weapon before buying it.
    /// </summary>
    public void GunSelection(int index)
    {
        // 1st Weapons
        if (index == 0)
        {
            // gunYellow and gunSpex are always set together, so the highlighted card and the
            // visible statistics refer to the same weapon.
            gunYellow[0].SetActive(true);
            gunYellow[1].SetActive(false);
            gunYellow[2].SetActive(false);
            gunYellow[3].SetActive(false);
            gunYellow[4].SetActive(false);

            gunSpex[0].SetActive(true);
            gunSpex[1].SetActive(false);
            gunSpex[2].SetActive(false);
            gunSpex[3].SetActive(false);
            gunSpex[4].SetActive(false);
        }

        // 2nd Weapons
        if (index == 1)
        {
            gunYellow[0].SetActive(false);
            gunYellow[1].SetActive(true);
            gunYellow[2].SetActive(false);
            gunYellow[3].SetActive(false);
            gunYellow[4].SetActive(false);

            gunSpex[0].SetActive(false);
            gunSpex[1].SetActive(true);
            gunSpex[2].SetActive(false);
            gunSpex[3].SetActive(false);
            gunSpex[4].SetActive(false);
        }

        // 3th Weapons
        if (index == 2)
        {
            gunYellow[0].SetActive(false);
            gunYellow[1].SetActive(false);
            gunYellow[2].SetActive(true);
            gunYellow[3].SetActive(false);
            gunYellow[4].SetActive(false);

            gunSpex[0].SetActive(false);
            gunSpex[1].SetActive(false);
            gunSpex[2].SetActive(true);
            gunSpex[3].SetActive(false);
            gunSpex[4].SetActive(false);
        }

        // 4th Weapons
        if (index == 3)
        {
            gunYellow[0].SetActive(false);
            gunYellow[1].SetActive(false);
            gunYellow[2].SetActive(false);
            gunYellow[3].SetActive(true);
            gunYellow[4].SetActive(false);

            gunSpex[0].SetActive(false);
            gunSpex[1].SetActive(false);
            gunSpex[2].SetActive(false);
            gunSpex[3].SetActive(true);
            gunSpex[4].SetActive(false);
        }

        // 5th Weapons
        if (index == 4)
        {
            gunYellow[0].SetActive(false);
            gunYellow[1].SetActive(false);
            gunYellow[2].SetActive(false);
            gunYellow[3].SetActive(false);
            gunYellow[4].SetActive(true);

            gunSpex[0].SetActive(false);
            gunSpex[1].SetActive(false);
            gunSpex[2].SetActive(false);
            gunSpex[3].SetActive(false);
            gunSpex[4].SetActive(true);
        }
    }

    public void MainToGunSelection()
    {
        // The banner is taken down while the weapon panel is open and comes back in
        // GunSelectionMainTo.
        AdsScript.RemoveTopRightBanner();
        gunsSlectionPanel.SetActive(true);
        // ReachableViaLocalAreaNetwork means Wi-Fi or cable. On mobile data or offline, the screen
        // object keeps its current state.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            screen.SetActive(false);
        }
    }

    /// <summary>
    /// Reverses MainToGunSelection: it shows the banner again, closes the weapon panel and shows
    /// the screen object, again only on local-network reachability.
    /// </summary>
    public void GunSelectionMainTo()
    {
        AdsScript.ShowTopRightBanner();
        gunsSlectionPanel.SetActive(false);

        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            screen.SetActive(true);
        }
    }

    /// <summary>
    /// Goes back from environment choice to the weapon panel without clearing the saved
    /// "GunSelect".
    /// </summary>
    public void EnvirometToGunSelection()
    {
        enviromenSelectionPanel.SetActive(false);
        gunsSlectionPanel.SetActive(true);

       
    }

    /// <summary>
    /// Goes back from level choice to environment choice and hides the scroll view that
    /// SetEnviroment opened.
    /// </summary>
    public void LevelToEnviromet()
    {
        levelSelectionPanel.SetActive(false);
        enviromenSelectionPanel.SetActive(true);

        // GetInt returns 0 when "elevels" was never saved, so in that case scroll 0 is the one
        // hidden.
        int elevels = PlayerPrefs.GetInt("elevels");
        levelsScrolls[elevels].SetActive(false);
    }

    /// <summary>
    /// Opens the store link built from AdsScript's market prefix and package name, joined as plain
    /// strings.
    /// </summary>
    public void PakageRedirect()
	{
    	Application.OpenURL(AdsScript.MarketLink + AdsScript.CurrentGamePackageName);
	}
	
	/// <summary>
	/// Opens a fixed store-page link. The operating system decides which app handles it.
	/// </summary>
	public void RateUs()
    {
        Application.OpenURL("market://details?id=com.cymefen.counterterroristattack");
    }

    /// <summary>
    /// The flag passed in decides the direction. false mutes and shows soundOFF, true unmutes and
    /// shows soundON. Each button must therefore pass its own fixed value.
    /// </summary>
    public void Sound(bool mutedSound)
    {
        if (!mutedSound)
        {
            print("On");

            // AudioListener.volume is global, so muting here silences all audio until something
            // sets it back.
            AudioListener.volume = 0;
            mutedSound = true;
            soundOFF.SetActive(true);
            soundON.SetActive(false);
        }
        else
        {
            print("Off");
            AudioListener.volume = 1;
            mutedSound = false;
            soundOFF.SetActive(false);
            soundON.SetActive(true);
        }
    }

    public void YesQuit()
    {
        // Application.Quit has no effect in the editor, so this only closes built players.
        Application.Quit();
    }

    public void QuitPanel()
    {
        // Opens the confirmation panel. YesQuit quits, and NoQuit closes the panel again.
        quitPanel.SetActive(true);
    }

    public void NoQuit()
    {
        quitPanel.SetActive(false);
    }



    /// <summary>
    /// Plays an iTween punch-scale of 4 on each axis on a level's lock button. It only animates and
    /// leaves the level's unlock state as it is.
    /// </summary>
    public void LockLevel(int levelLock)
    {

        iTween.PunchScale(lockButtons[levelLock], iTween.Hash("x", "4",
                                                                          "y", "4",
                                              "z", "4"));
    }

    /// <summary>
    /// Buys a weapon if saved cash covers its price. It then saves the new balance, swaps that
    /// weapon's price and lock visuals for its play button, and marks it owned. In either case it
    /// ends by showing or hiding the not-enough-money panel.
    /// </summary>
    public void BuyGun(int gunId)
    {
        // Reloads the balance from PlayerPrefs so cash from ads or earlier purchases is counted.
        tCash = PlayerPrefs.GetInt("tcash");
        bool bought = false;

        // The test is greater-or-equal, so an exact balance buys. 15000 cash for weapon 0 leaves
        // 0, while 20000 for weapon 1 at 25000 fails. gunId must be 0 to 3 to index lockGunsPrice.
        if (tCash >= lockGunsPrice[gunId])
        {

            // The new balance is saved before any visuals change. Update shows it on the next
            // frame.
            tCash -= lockGunsPrice[gunId];
            PlayerPrefs.SetInt("tcash", tCash);
            bought = true;

            //get the buy button
            GameObject gunBuyButton = gunslockButtons[gunId].transform.parent.Find("Buy").gameObject;
            //get price text in menu screen
            GameObject gunBuyPriceText = gunsBuyText[gunId].transform.parent.Find("GunPrice").gameObject;

            // Every lookup here uses Transform.Find by exact child name under the label's or lock
            // button's parent. A missing name gives null, and reading .gameObject then throws.
            GameObject gunPriceText = gun2BuyText[gunId].transform.parent.Find("GunPrice2").gameObject;
            //get price images
            GameObject gunLock = gunsBuyText[gunId].transform.parent.Find("price").gameObject;
            // This is the statistics panel's copy of the money icon, so both rows lose their price
            // icon together.
            GameObject gunLock1 = gun2BuyText[gunId].transform.parent.Find("price2").gameObject;

            // The "Gun" child shares a parent with the price text and is hidden with the rest of
            // the for-sale visuals.
            GameObject gunImage = gunsBuyText[gunId].transform.parent.Find("Gun").gameObject;

            //get the play button
            GameObject gunsPlayButton = gunslockButtons[gunId].transform.parent.Find("Play").gameObject;

            // Turns on the play button that sits under the same parent as the lock button.
            gunsPlayButton.SetActive(true);
            gunImage.SetActive(false);
            //deactivate the lock/price
            gunLock.SetActive(false);
            gunLock1.SetActive(false);

            gunBuyPriceText.SetActive(false);
            gunPriceText.SetActive(false);

            //deactivate the button
            gunBuyButton.SetActive(false);

            // Saved last, using the same bare-index key Start checks, so after a reload this
            // weapon comes up owned with its play button showing.
            PlayerPrefs.SetString("" + gunId, "true");
        }
        print(tCash);
        // The panel shows only when the balance was too low, and a successful purchase closes any
        // panel left open by an earlier failure.
        if (!bought)
        {
            notEnoughMoneyPanel.SetActive(true);
        }
        else
        {
            notEnoughMoneyPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Closes the not-enough-money panel. No balance or purchase state changes.
    /// </summary>
    public void MoneyPanel()
    {
        notEnoughMoneyPanel.SetActive(false);
    }

    /// <summary>
    /// Saves which weapon to play with and moves on to environment choice. The id is stored as
    /// given, with no ownership or range check.
    /// </summary>
    public void GunSelectionPlay(int playGunId)
    {
        PlayerPrefs.SetInt("GunSelect", playGunId);
        gunsSlectionPanel.SetActive(false);
        enviromenSelectionPanel.SetActive(true);
    }

    /// <summary>
    /// Shows the loading panel, then a center banner for one second, then an interstitial for two
    /// more, then removes the banner and loads the game scene.
    /// </summary>
    IEnumerator Loadding()
    {

        loadingPanel.SetActive(true);
		
		AdsScript.ShowCenterBanner();
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 this wait never ends and
        // the scene never loads.
        yield return new WaitForSeconds(1);

        // The two-second wait after this call is all the time the interstitial gets before the
        // scene changes.
        AdsScript.ShowAdmob();
        yield return new WaitForSeconds(2);

		// The banner is removed before the scene change so it does not stay over the next scene.
		AdsScript.RemoveCenterBanner();
        Debug.Log("loading main scene");
        // Loads by name, so the name must match a scene in the build settings. A single-mode load
        // replaces this scene, which destroys this object and ends the coroutine.
        SceneManager.LoadScene("GameScene");

    }
}
#endregion
