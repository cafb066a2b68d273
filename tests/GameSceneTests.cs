/*
 * Drives GameScene through GameController's public methods and the OnTriggerEnter messages that
 * bombs and civilians receive, checking what the scene shows, what it saves in PlayerPrefs and
 * what it does later. Each test starts from GameTest's cleared store and counters, saves a level
 * and environment, loads the scene and reads the controller back. Time moves only when a test
 * calls Time.Pass, so delayed moves are checked by passing just under and just over their due
 * time.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class GameSceneTests : GameTest {

	/// <summary>
	/// The level and environment are saved before Load because the loaded scene is expected to read
	/// them; Load spans two frames, so Start has run by return, and any reference from an earlier
	/// Play points to destroyed objects.
	/// </summary>
	static GameController Play (int level, int enviroment = 0)
	{
		PlayerPrefs.SetInt ("level", level);
		PlayerPrefs.SetInt ("elevels", enviroment);
		Load ("GameScene");
		return Object.FindObjectOfType<GameController> ();
	}

	/// <summary>
	/// Sends the trigger message directly, reusing the visitor's Collider or adding one, so any
	/// object can be the one that enters.
	/// </summary>
	static void Enter (GameObject target, GameObject visitor)
	{
		target.SendMessage ("OnTriggerEnter", visitor.GetComponent<Collider> () ?? visitor.AddComponent<Collider> ());
	}

	[Fact]
	public void LevelSetUpActivatesTheSavedLevelAndItsStartPanel ()
	{
		GameController game = Play (15);
		Assert.True (game.enviromentLevel [0].activeSelf);
		Assert.True (game.enviromentLevel [1].activeSelf);
		Assert.True (game.gameLevels [15].activeSelf);
		Assert.False (game.gameLevels [14].activeSelf);
		// Level 15's start is (1600, 0, 50), so equality shows the player moved to the saved
		// level's own start.
		Assert.Equal (game.playerstartPos [15].transform.position, game.player.transform.position);
		Assert.True (game.startPanels [0].activeSelf);

		game.StartPanelQuit ();
		Assert.False (game.startPanels [0].activeSelf);

		game = Play (11, 1);
		Assert.False (game.enviromentLevel [0].activeSelf);
		Assert.True (game.startPanels [1].activeSelf);
		Assert.DoesNotContain (Play (1).startPanels, panel => panel.activeSelf);
	}

	[Fact]
	public void TargetsShowTheKillsAndBombsOrTheMines ()
	{
		GameController game = Play (6);
		// Level 6 has 13 kills and 5 bombs in Scenes' tables, the numbers these texts must show.
		Assert.Equal ("13", game.totalDeadtext.text);
		Assert.Equal ("5", game.bombDiffuseText.text);
		Assert.False (game.minesPanel.activeSelf);

		// Level 20 has no bombs or kills in the tables, so the mines panel is expected instead.
		game = Play (20);
		Assert.True (game.minesPanel.activeSelf);
		Assert.Equal ("9", game.minesText.text);
	}

	[Fact]
	public void AddScoreAddsTenToTheScoreAndTheTotal ()
	{
		GameController game = Play (0);
		// Set after loading, so only the two AddScore calls change it: 100 + 2 × 10 = 120, while
		// the score text goes from 0 to 20.
		PlayerPrefs.SetInt ("totalscore", 100);
		game.AddScore ();
		game.AddScore ();
		Assert.Equal ("20", game.scoreText.text);
		Assert.Equal (120, PlayerPrefs.GetInt ("totalscore"));
	}

	[Fact]
	public void DefusingTheLastBombWinsOnlyWithTheKillsMet ()
	{
		GameController game = Play (15);
		BombDiffuseItem[] bombs = Object.FindObjectsOfType (typeof (BombDiffuseItem)).Cast<BombDiffuseItem> ().ToArray ();
		// Three is levelBombs[15]; bombs of the hidden levels are not expected in the result.
		Assert.Equal (3, bombs.Length);
		// A visitor without the Player tag must not defuse: the count stays 0 and the bomb stays.
		Enter (bombs [0].gameObject, new GameObject ("Enemy"));
		Assert.Equal (0, BombDiffuseItem.bombCount);
		Assert.True (bombs [0].gameObject.activeInHierarchy);

		// With 2 kills against a target of 3, all three bombs are defused and gone but level 16
		// stays locked; the fill image is expected hidden again within 2.6 seconds.
		CharacterDamage.deadCount = 2;
		foreach (BombDiffuseItem bomb in bombs)
			Enter (bomb.gameObject, game.player);
		Assert.Equal (3, BombDiffuseItem.bombCount);
		Assert.Equal ("3", bombs [0].bombCountText.text);
		Assert.Empty (Object.FindObjectsOfType (typeof (BombDiffuseItem)));
		Assert.Equal ("", PlayerPrefs.GetString ("16unlocked"));
		Assert.True (bombs [0].bombFill.gameObject.activeSelf);
		Time.Pass (2.6f);
		Assert.False (bombs [0].bombFill.gameObject.activeSelf);

		game = Play (15);
		// After reloading, 3 kills meet the target, and only the last of the three defuses saves
		// "16unlocked".
		CharacterDamage.deadCount = 3;
		bombs = Object.FindObjectsOfType (typeof (BombDiffuseItem)).Cast<BombDiffuseItem> ().ToArray ();
		Enter (bombs [0].gameObject, game.player);
		Enter (bombs [1].gameObject, game.player);
		Assert.Equal ("", PlayerPrefs.GetString ("16unlocked"));
		Enter (bombs [2].gameObject, game.player);
		Assert.Equal ("true", PlayerPrefs.GetString ("16unlocked"));
	}

	[Fact]
	public void CivilianCallsForHelpWhenThePlayerComes ()
	{
		GameController game = Play (0);
		GameObject civilian = GameObject.FindGameObjectWithTag ("Civilian");
		Enter (civilian, new GameObject ("Enemy"));
		// A played clip is printed as Playing plus its name, so the captured output shows whether
		// the call for help sounded.
		Assert.DoesNotContain ("Playing HelpUs", output.ToString ());
		Enter (civilian, game.player);
		Assert.Contains ("Playing HelpUs", output.ToString ());
	}

	[Fact]
	public void WinUnlocksTheNextLevelOpensTheJailAndShowsThePanel ()
	{
		GameController game = Play (6);
		// Level 6 is jailLevels[0], so the win is expected to open jailDoor[0], swap the FPS
		// camera for jailCam[0] and save "7unlocked".
		game.WinDialog ();
		Assert.Equal ("true", PlayerPrefs.GetString ("7unlocked"));
		Assert.True (game.jailCam [0].activeSelf);
		Assert.True (game.jailDoor [0].GetComponent<Animator> ().enabled);
		Assert.False (game.fpsCam.activeSelf);
		Assert.True (GameObject.FindGameObjectWithTag ("Civilian").GetComponent<WayPointRun> ().enabled);

		// The win panel and the freeze are expected between 5.9 and 6.1 seconds; it lands at (640,
		// 360), the centre of the 1280x720 screen.
		Time.Pass (5.9f);
		Assert.Equal (1000, game.winPanel.transform.position.y);
		Assert.Equal (1, Time.timeScale);
		Time.Pass (0.2f);
		Assert.Equal (new Vector3 (640, 360), game.winPanel.transform.position);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
	}

	[Fact]
	public void LoseAndPauseBringTheirPanelInAndResumePutsItAway ()
	{
		GameController game = Play (0);
		game.LoseDialog ();
		Time.Pass (3.1f);
		Assert.Equal (new Vector3 (640, 520), game.losePanel.transform.position);
		Assert.Equal (0, Time.timeScale);

		game = Play (0);
		// The pause panel must not arrive by 1.4 seconds but must by 1.6, from x 4000 to 640.
		game.PauseDialog (false);
		Time.Pass (1.4f);
		Assert.Equal (1, Time.timeScale);
		Time.Pass (0.2f);
		Assert.Equal (new Vector3 (640, 520), game.pausePanel.transform.position);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);

		// Resume is expected to act at once, with no frame passed.
		game.Resume ();
		Assert.Equal (new Vector3 (4000, 520), game.pausePanel.transform.position);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);

		// Time freezes at once yet the panel still arrives within 1.1 seconds, which only works if
		// its move counts real time, which Time.Pass advances even at timeScale 0.
		game.PauseDialog (true);
		Assert.Equal (0, Time.timeScale);
		Time.Pass (1.1f);
		Assert.Equal (new Vector3 (640, 520), game.pausePanel.transform.position);
	}

	[Fact]
	public void LeavingReloadsTheLevelGoesToTheNextOrBackToTheMenu ()
	{
		GameController game = Play (3);
		CharacterDamage.deadCount = 5;
		BombDiffuseItem.bombCount = 2;
		game.Restart ();
		Assert.Equal (0, CharacterDamage.deadCount + BombDiffuseItem.bombCount);
		Time.Pass (0.04f);
		GameController again = Object.FindObjectOfType<GameController> ();
		Assert.NotSame (game, again);
		Assert.True (again.gameLevels [3].activeSelf);

		CharacterDamage.deadCount = 5;
		again.NextLevel ();
		Assert.Equal (0, CharacterDamage.deadCount);
		Assert.True (again.loadingPanel.activeSelf);
		Time.Pass (0.04f);
		Assert.Equal (4, PlayerPrefs.GetInt ("level"));
		Assert.True (Object.FindObjectOfType<GameController> ().gameLevels [4].activeSelf);

		// Index 0 is MainMenu because Register added it first.
		Object.FindObjectOfType<GameController> ().LoadScene (0);
		Time.Pass (0.04f);
		Assert.Null (Object.FindObjectOfType<GameController> ());
		Assert.NotNull (Object.FindObjectOfType<MainMenu1> ());
	}
}
