// The host's part of the game: builds the MainMenu and GameScene scenes in code, with just the objects and
// fields that the scripts use, in place of the engine's scene files. Art and sounds are blank placeholders.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Each builder runs inside Engine.Load while its loading flag is set, and Wake returns at once
/// then, so no script gets Awake until the whole scene and every field below are in place.
/// </summary>
public static class Scenes {

	// The kills and bombs that GameController.Update shows for each level; none on the mine levels 11, 20 and 25
	static int[] levelKills = { 2, 3, 4, 5, 6, 9, 13, 8, 8, 11, 12, 0, 16, 17, 18, 3, 3, 4, 7, 12, 0, 16, 13, 16, 10, 0, 11, 21, 16, 20 };
	/// <summary>
	/// Both tables are indexed by level from 0 and need thirty entries for BuildGameScene's loop;
	/// levelBombs[i] is both how many bombs level i gets and the MaxBombCount each of them holds,
	/// so level 15 gets three bombs that each need 3 kills.
	/// </summary>
	static int[] levelBombs = { 4, 4, 4, 4, 5, 4, 5, 4, 4, 4, 4, 0, 4, 5, 5, 3, 3, 3, 5, 5, 0, 5, 5, 4, 4, 0, 5, 5, 5, 5 };
	/// <summary>
	/// jailDoor[j] and jailCam[j] go under level jailLevels[j], so index 0 of both arrays belongs
	/// to level 6.
	/// </summary>
	static int[] jailLevels = { 6, 8, 18, 24 };

	/// <summary>
	/// Must run before the first LoadScene, since Engine.Load looks the builder up by name; this
	/// order gives MainMenu build index 0 and GameScene 1, and calling it again keeps that order
	/// and only replaces the builders.
	/// </summary>
	public static void Register ()
	{
		SceneManager.AddScene ("MainMenu", BuildMainMenu);
		SceneManager.AddScene ("GameScene", BuildGameScene);
	}

	/// <summary>
	/// The parent is set before the active flag, so activeInHierarchy is judged under the final
	/// parent; a null parent leaves a root, where Program's show command starts.
	/// </summary>
	static GameObject Make (string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive (active);
		return go;
	}

	static Text Label (string name, GameObject parent, string text)
	{
		Text label = Make (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Names count from 1 while the array counts from 0, so Many("Level", 30, null) names
	/// gameLevels[15] Level16; unlike Make, items start hidden unless asked.
	/// </summary>
	static GameObject[] Many (string name, int count, GameObject parent, bool active = false)
	{
		GameObject[] items = new GameObject[count];
		for (int i = 0; i < count; i++)
			items [i] = Make (name + (i + 1), parent, active);
		return items;
	}

	static void BuildMainMenu ()
	{
		GameObject canvas = Make ("Canvas", null);
		MainMenu1 menu = Make ("MainMenu", null).AddComponent<MainMenu1> ();
		menu.totalScoreText = new Text[] { Label ("Cash", canvas, "0"), Label ("Message", canvas, "") };
		menu.screen = Make ("Screen", canvas);
		menu.soundON = Make ("SoundOn", canvas);
		menu.soundOFF = Make ("SoundOff", canvas, false);
		menu.quitPanel = Make ("QuitPanel", canvas, false);
		menu.loadingPanel = Make ("LoadingPanel", canvas, false);
		menu.notEnoughMoneyPanel = Make ("NotEnoughMoneyPanel", canvas, false);
		menu.videoAddPanel = Make ("VideoAdPanel", canvas, false);

		menu.gunsSlectionPanel = Make ("WeaponPanel", canvas, false);
		menu.gunYellow = Many ("WeaponHighlight", 5, menu.gunsSlectionPanel);
		menu.gunSpex = Many ("WeaponSpecs", 5, menu.gunsSlectionPanel);
		menu.gunslockButtons = new GameObject[4];
		menu.gunsPlayButtons = new GameObject[4];
		menu.gunPriceImg = new GameObject[4];
		menu.gun2PriceImg = new GameObject[4];
		menu.gunSmallLock = new GameObject[4];
		menu.gunsBuyText = new Text[4];
		menu.gun2BuyText = new Text[4];
		// Each card repeats the same child names; Buy is held in no field, so it is found by name
		// through a field's parent, as card.Find("Buy") does, and renaming a child breaks that
		// lookup.
		for (int i = 0; i < 4; i++) {
			GameObject card = Make ("WeaponCard" + (i + 1), menu.gunsSlectionPanel);
			menu.gunslockButtons [i] = Make ("Lock", card);
			Make ("Buy", card);
			menu.gunsPlayButtons [i] = Make ("Play", card, false);
			menu.gunsBuyText [i] = Label ("GunPrice", card, "");
			menu.gun2BuyText [i] = Label ("GunPrice2", card, "");
			menu.gunPriceImg [i] = Make ("price", card);
			menu.gun2PriceImg [i] = Make ("price2", card);
			menu.gunSmallLock [i] = Make ("Gun", card);
		}

		menu.enviromenSelectionPanel = Make ("EnvironmentPanel", canvas, false);
		menu.enviromenYellow = Many ("EnvironmentHighlight", 2, menu.enviromenSelectionPanel);

		menu.levelSelectionPanel = Make ("LevelPanel", canvas, false);
		menu.levelsScrolls = Many ("LevelScroll", 2, menu.levelSelectionPanel);
		menu.levelsButtons = new GameObject[2];
		for (int e = 0; e < 2; e++)
			menu.levelsButtons [e] = Make ("LevelButtons", menu.levelsScrolls [e], false);
		menu.lockButtons = new GameObject[30];
		menu.yellow = new GameObject[30];
		// i / 15 puts levels 0 to 14 under the first environment's group and 15 to 29 under the
		// second (i = 20 gives 1); only level 0's Lock starts hidden.
		for (int i = 0; i < 30; i++) {
			GameObject level = Make ("Level" + (i + 1), menu.levelsButtons [i / 15]);
			menu.lockButtons [i] = Make ("Lock", level, i > 0);
			menu.yellow [i] = Make ("Highlight", level, false);
		}
	}

	/// <summary>
	/// All thirty levels and both environment objects are built once, the levels as hidden roots;
	/// the tests expect the controller to show only the saved level.
	/// </summary>
	static void BuildGameScene ()
	{
		AudioClip clip = new AudioClip { name = "BombDefused" };
		GameController game = Make ("GameController", null).AddComponent<GameController> ();
		game.gameObject.tag = "GameController";
		game.missionComplete = new AudioClip { name = "MissionComplete" };
		game.missionFailed = new AudioClip { name = "MissionFailed" };

		GameObject canvas = Make ("Canvas", null);
		game.pausePanel = Make ("PausePanel", canvas);
		game.losePanel = Make ("LosePanel", canvas);
		game.winPanel = Make ("WinPanel", canvas);
		// The pause and lose panels wait off screen at x 4000 and the win panel at y 1000;
		// Screen.width / 2 is 640 on the 1280-wide screen, the x the tests expect panels to move
		// to.
		game.pausePanel.transform.position = game.losePanel.transform.position = new Vector2 (4000, 520);
		game.winPanel.transform.position = new Vector2 (Screen.width / 2, 1000);
		game.startPanels = Many ("StartPanel", 2, canvas);
		game.loadingPanel = Make ("LoadingPanel", canvas, false);
		game.scoreText = Label ("Score", canvas, "0");
		game.totalDeadtext = Label ("Kills", canvas, "");
		game.bombDiffuseText = Label ("Bombs", canvas, "");
		// No controller field holds these two, so every bomb below gets the same count text and
		// fill image.
		Text bombCountText = Label ("BombCount", canvas, "0");
		Image bombFill = Make ("BombFill", canvas, false).AddComponent<Image> ();
		game.minesPanel = Make ("MinesPanel", canvas);
		game.minesText = Label ("Mines", game.minesPanel, "");

		game.player = Make ("Player", null);
		// Program's enter command and the trigger tests find the player by this tag and send its
		// Collider with OnTriggerEnter, so both the tag and the Collider are needed.
		game.player.tag = "Player";
		game.player.AddComponent<Collider> ();
		game.fpsCam = Make ("FPSCamera", game.player);
		game.enviromentLevel = Many ("Environment", 2, null);

		game.gameLevels = Many ("Level", 30, null);
		game.playerstartPos = new GameObject[30];
		for (int i = 0; i < 30; i++) {
			game.playerstartPos [i] = Make ("Start", game.gameLevels [i]);
			// Starts lie 100 apart on x, e.g. level 15 at (1600, 0, 50), so a test can tell which
			// one the player was moved to.
			game.playerstartPos [i].transform.position = new Vector3 (100 * (i + 1), 0, 50);
			for (int b = 0; b < levelBombs [i]; b++) {
				BombDiffuseItem bomb = Make ("Bomb" + (b + 1), game.gameLevels [i]).AddComponent<BombDiffuseItem> ();
				bomb.gameObject.AddComponent<bl_MiniMapItem> ();
				bomb.bombDiffuse = clip;
				bomb.bombFill = bombFill;
				bomb.bombCountText = bombCountText;
				bomb.maxDeadCount = levelKills [i];
				bomb.MaxBombCount = levelBombs [i];
			}
			GameObject civilian = Make ("Civilian", game.gameLevels [i]);
			civilian.tag = "Civilian";
			civilian.AddComponent<WayPointRun> ().enabled = false;
			civilian.AddComponent<HelpUsSound> ().helpSound = new AudioClip { name = "HelpUs" };
		}

		game.jailDoor = new GameObject[4];
		game.jailCam = new GameObject[4];
		for (int j = 0; j < 4; j++) {
			game.jailDoor [j] = Make ("JailDoor", game.gameLevels [jailLevels [j]]);
			// The door's Animator starts off and the camera hidden; the level 6 win test expects
			// both turned on.
			game.jailDoor [j].AddComponent<Animator> ().enabled = false;
			game.jailCam [j] = Make ("JailCamera", game.gameLevels [jailLevels [j]], false);
		}
	}
}
