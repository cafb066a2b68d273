/*
 * Opens MainMenu and presses its buttons by calling MainMenu1's public methods, checking the
 * panels, highlights and texts it shows and what it saves in PlayerPrefs. Bought weapons are saved
 * under their number, unlocked levels under "<n>unlocked" and cash under "tcash". Ads are driven
 * through Advertisement.nextResult, and quitting and store links are seen only through the
 * quitting event and the printed output.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using Object = UnityEngine.Object;

public class MainMenuTests : GameTest {

	MainMenu1 OpenMenu ()
	{
		Load ("MainMenu");
		return Object.FindObjectOfType<MainMenu1> ();
	}

	/// <summary>
	/// Reads activeSelf, the object's own flag, so an item under a hidden panel still counts as
	/// shown.
	/// </summary>
	static bool[] Shown (GameObject[] items)
	{
		return items.Select (item => item.activeSelf).ToArray ();
	}

	[Fact]
	public void OpeningShowsWhatIsUnlockedAndTheCash ()
	{
		// "3unlocked" should open level index 3 while 4 stays locked, and "2" marks weapon card 2
		// as bought.
		PlayerPrefs.SetString ("3unlocked", "true");
		PlayerPrefs.SetString ("2", "true");
		PlayerPrefs.SetInt ("tcash", 1234);
		MainMenu1 menu = OpenMenu ();

		Assert.False (menu.lockButtons [3].activeSelf);
		Assert.True (menu.lockButtons [4].activeSelf);
		Assert.False (menu.gunslockButtons [2].activeSelf);
		Assert.True (menu.gunsPlayButtons [2].activeSelf);
		Assert.False (menu.gunSmallLock [2].activeSelf);
		Assert.True (menu.gunslockButtons [1].activeSelf);
		Assert.Equal ("25000", menu.gunsBuyText [1].text);
		Assert.Equal ("45000", menu.gun2BuyText [3].text);
		Assert.Equal ("1234", menu.totalScoreText [0].text);
	}

	[Fact]
	public void BuyingAWeaponTakesItsPriceOrSaysThereIsNotEnoughMoney ()
	{
		MainMenu1 menu = OpenMenu ();
		menu.BuyGun (1);

		Transform card = menu.gunslockButtons [1].transform.parent;
		// With no "tcash" saved the menu is expected to start from 50,000,000, so buying weapon 1
		// for 25000 leaves 49,975,000.
		Assert.Equal (50000000 - 25000, PlayerPrefs.GetInt ("tcash"));
		Assert.Equal ("true", PlayerPrefs.GetString ("1"));
		Assert.True (card.Find ("Play").gameObject.activeSelf);
		Assert.False (card.Find ("Buy").gameObject.activeSelf);
		Assert.False (card.Find ("GunPrice").gameObject.activeSelf);
		Assert.False (menu.notEnoughMoneyPanel.activeSelf);

		// With only 100 cash weapon 3 is refused: nothing is taken or saved, and its Buy button
		// stays.
		PlayerPrefs.SetInt ("tcash", 100);
		menu.BuyGun (3);
		Assert.True (menu.notEnoughMoneyPanel.activeSelf);
		Assert.Equal (100, PlayerPrefs.GetInt ("tcash"));
		Assert.Equal ("", PlayerPrefs.GetString ("3"));
		Assert.True (menu.gunslockButtons [3].transform.parent.Find ("Buy").gameObject.activeSelf);

		menu.MoneyPanel ();
		Assert.False (menu.notEnoughMoneyPanel.activeSelf);
	}

	[Fact]
	public void ChoosingAWeaponHighlightsItAloneAndGoesOnToTheEnvironments ()
	{
		MainMenu1 menu = OpenMenu ();
		menu.GunSelection (4);
		// Choosing 4 and then 2 must leave only index 2 highlighted, so each choice clears the
		// last.
		menu.GunSelection (2);

		Assert.Equal (new[] { false, false, true, false, false }, Shown (menu.gunYellow));
		Assert.Equal (new[] { false, false, true, false, false }, Shown (menu.gunSpex));

		menu.GunSelectionPlay (2);
		Assert.Equal (2, PlayerPrefs.GetInt ("GunSelect"));
		Assert.False (menu.gunsSlectionPanel.activeSelf);
		Assert.True (menu.enviromenSelectionPanel.activeSelf);
	}

	[Fact]
	public void ChoosingAnEnvironmentSavesItAndOpensItsLevels ()
	{
		MainMenu1 menu = OpenMenu ();
		menu.SetEnviroment (1);

		Assert.Equal (1, PlayerPrefs.GetInt ("elevels"));
		Assert.Equal (new[] { false, true }, Shown (menu.enviromenYellow));
		Assert.Equal (new[] { false, true }, Shown (menu.levelsScrolls));

		menu.EnviromentGetIndex ();
		Assert.True (menu.levelSelectionPanel.activeSelf);
		Assert.False (menu.enviromenSelectionPanel.activeSelf);

		// Going back from levels is expected to hide the scroll that SetEnviroment opened.
		menu.LevelToEnviromet ();
		Assert.False (menu.levelSelectionPanel.activeSelf);
		Assert.True (menu.enviromenSelectionPanel.activeSelf);
		Assert.False (menu.levelsScrolls [1].activeSelf);
	}

	[Fact]
	public void StartingALevelNeedsAChoiceThenLoadsItAfterThreeSeconds ()
	{
		MainMenu1 menu = OpenMenu ();
		// With no level chosen, only a message shows and the menu stays loaded.
		menu.GetLevelIndex ();
		Time.Pass (3.1f);
		Assert.Equal ("Please Select The Level", menu.totalScoreText [1].text);
		Assert.Same (menu, Object.FindObjectOfType<MainMenu1> ());

		menu.SetLevel (7);
		menu.SetLevel (4);
		Assert.Equal (Enumerable.Range (0, 30).Select (i => i == 4), Shown (menu.yellow));
		Assert.Equal (4, PlayerPrefs.GetInt ("level"));

		menu.GetLevelIndex ();
		Assert.True (menu.loadingPanel.activeSelf);
		// Nothing loads by 2.9 seconds, and the game scene with level 4 has loaded by 3.1.
		Time.Pass (2.9f);
		Assert.Null (Object.FindObjectOfType<GameController> ());
		Time.Pass (0.2f);
		Assert.True (Object.FindObjectOfType<GameController> ().gameLevels [4].activeSelf);
	}

	[Fact]
	public void RewardedVideoPaysOnlyWhenFinished ()
	{
		MainMenu1 menu = OpenMenu ();
		// With nextResult null no ad is ready, so the video panel shows instead.
		menu.ShowRewardedAd ();
		Assert.True (menu.videoAddPanel.activeSelf);
		menu.RevardPanel ();
		Assert.False (menu.videoAddPanel.activeSelf);

		PlayerPrefs.SetInt ("totalscore", 200);
		PlayerPrefs.SetInt ("VCash", 1500);
		PlayerPrefs.SetInt ("tcash", 1000);
		Advertisement.nextResult = ShowResult.Finished;
		// A finished ad adds VCash to tcash, 1000 + 1500 = 2500, and the totalscore of 200 plays
		// no part; a failed ad pays nothing and shows the panel again.
		menu.ShowRewardedAd ();
		Assert.Equal (2500, PlayerPrefs.GetInt ("tcash"));
		Assert.False (menu.videoAddPanel.activeSelf);

		Advertisement.nextResult = ShowResult.Failed;
		menu.ShowRewardedAd ();
		Assert.True (menu.videoAddPanel.activeSelf);
		Assert.Equal (2500, PlayerPrefs.GetInt ("tcash"));
	}

	[Fact]
	public void SoundMutesAndRestores ()
	{
		MainMenu1 menu = OpenMenu ();
		menu.Sound (false);
		Assert.Equal (0, AudioListener.volume);
		Assert.True (menu.soundOFF.activeSelf);
		Assert.False (menu.soundON.activeSelf);

		menu.Sound (true);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (menu.soundOFF.activeSelf);
		Assert.True (menu.soundON.activeSelf);
	}

	[Fact]
	public void QuitAsksFirst ()
	{
		MainMenu1 menu = OpenMenu ();
		bool quit = false;
		// Quit only raises quitting, so this handler records whether YesQuit asked to quit while
		// NoQuit only closes the panel.
		Application.quitting += () => quit = true;
		menu.QuitPanel ();
		Assert.True (menu.quitPanel.activeSelf);
		menu.NoQuit ();
		Assert.False (menu.quitPanel.activeSelf);
		Assert.False (quit);

		menu.YesQuit ();
		Assert.True (quit);
	}

	[Fact]
	public void StoreLinksAndPanelsOpenAndClose ()
	{
		MainMenu1 menu = OpenMenu ();
		menu.RateUs ();
		menu.PakageRedirect ();
		// Each store link is printed as Opening plus its address, so two occurrences mean both
		// buttons opened it.
		Assert.Equal (2, output.ToString ().Split ("Opening market://details?id=com.cymefen.counterterroristattack").Length - 1);

		menu.MainToGunSelection ();
		Assert.True (menu.gunsSlectionPanel.activeSelf);
		menu.GunSelectionMainTo ();
		Assert.False (menu.gunsSlectionPanel.activeSelf);

		// GunSelectionPlay opens the environment panel first, so going back can be checked to hide
		// it and show the weapons again.
		menu.GunSelectionPlay (0);
		menu.EnvirometToGunSelection ();
		Assert.False (menu.enviromenSelectionPanel.activeSelf);
		Assert.True (menu.gunsSlectionPanel.activeSelf);
	}
}
