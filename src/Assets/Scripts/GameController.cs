/*
 * Sets up and runs one level of the game scene: Awake reads saved environment and level indexes
 * from PlayerPrefs, activates those objects and places the player, Start resets time, audio and
 * the bomb counter, and Update shows the level's targets. WinDialog and LoseDialog slide a panel
 * in with iTween, and on arrival OnShadeHidden freezes time and mutes audio, which Resume or a
 * reload through Restart, NextLevel or LoadScene undoes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class GameController : MonoBehaviour {

	public GameObject pausePanel;
	public GameObject losePanel;
	public GameObject winPanel;

	public GameObject player;
	public GameObject fpsCam;
	public GameObject minesPanel;
	public GameObject loadingPanel;

	public GameObject[] enviromentLevel;
	public GameObject[] gameLevels;
	public GameObject[] playerstartPos;
	public GameObject[] jailDoor;
	public GameObject[] jailCam;
	public GameObject[] startPanels;

	public static bool isSplashShow;
	public static bool isDraw;

	public Text scoreText;
	public Text totalDeadtext;
	public Text minesText;
	public Text bombDiffuseText;

	public AudioClip missionComplete;
	public AudioClip missionFailed;

	int eLevel, gameLevel, score, totalScore, experinceNo, levelId;

	/// <summary>
	/// Unset keys read as 0; enviromentLevel, gameLevels and playerstartPos need an entry for each
	/// saved index, or indexing throws IndexOutOfRangeException.
	/// </summary>
	void Awake()
	{
		eLevel = PlayerPrefs.GetInt ("elevels");
		enviromentLevel [eLevel].SetActive (true);

		gameLevel = PlayerPrefs.GetInt ("level");
		gameLevels [gameLevel].SetActive (true);

		player.transform.position = playerstartPos [gameLevel].transform.position;
		minesPanel.SetActive (false);
	}


	// Use this for initialization
	void Start () 
	{
		// Level 15 additionally turns on environment 1, alongside whichever environment Awake
		// activated.
		if(gameLevel == 15)
		{
			enviromentLevel [1].SetActive (true);
		}

		Time.timeScale = 1;
		AudioListener.volume = 1f;

		isSplashShow = false;
		isDraw = true;

		experinceNo = Random.Range (0, 50);
		// The counter is static and survives scene loads, so it is cleared here for each new
		// level.
		BombDiffuseItem.bombCount = 0;

		// Only the listed levels open an intro panel: levels 11 and 25 use startPanels[1], the
		// rest startPanels[0].
		switch(gameLevel)
		{
		case 0:
			startPanels [0].SetActive (true);
			break;

		case 5:
			startPanels [0].SetActive (true);
			break;

		case 9:
			startPanels [0].SetActive (true);
			break;

		case 11:
			startPanels [1].SetActive (true);
			break;

		case 15:
			startPanels [0].SetActive (true);
			break;

		case 18:
			startPanels [0].SetActive (true);
			break;

		case 25:
			startPanels [1].SetActive (true);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Rewrites fixed target strings every frame, chosen only by gameLevel; levels 11, 20 and
		// 25 show the mines panel instead, and levels outside 0 to 29 change nothing.
		switch(gameLevel)
		{
		case 0:
			totalDeadtext.text = "2";
			bombDiffuseText.text = "4";
			break;

		case 1:
			totalDeadtext.text = "3";
			bombDiffuseText.text = "4";
			break;

		case 2:
			totalDeadtext.text = "4";
			bombDiffuseText.text = "4";
			break;

		case 3:
			totalDeadtext.text = "5";
			bombDiffuseText.text = "4";
			break;

		case 4:
			totalDeadtext.text = "6";
			bombDiffuseText.text = "5";
			break;

		case 5:
			totalDeadtext.text = "9";
			bombDiffuseText.text = "4";
			break;

		case 6:
			totalDeadtext.text = "13";
			bombDiffuseText.text = "5";
			break;

		case 7:
			totalDeadtext.text = "8";
			bombDiffuseText.text = "4";
			break;

		case 8:
			totalDeadtext.text = "8";
			bombDiffuseText.text = "4";
			break;

		case 9:
			totalDeadtext.text = "11";
			bombDiffuseText.text = "4";
			break;

		case 10:
			totalDeadtext.text = "12";
			bombDiffuseText.text = "4";
			break;

		case 11:
			minesPanel.SetActive (true);
			minesText.text = "10";
			break;

		case 12:
			totalDeadtext.text = "16";
			bombDiffuseText.text = "4";
			break;

		case 13:
			totalDeadtext.text = "17";
			bombDiffuseText.text = "5";
			break;

		case 14:
			totalDeadtext.text = "18";
			bombDiffuseText.text = "5";
			break;

		case 15:
			totalDeadtext.text = "3";
			bombDiffuseText.text = "3";
			break;

		case 16:
			totalDeadtext.text = "3";
			bombDiffuseText.text = "3";
			break;

		case 17:
			totalDeadtext.text = "4";
			bombDiffuseText.text = "3";
			break;

		case 18:
			totalDeadtext.text = "7";
			bombDiffuseText.text = "5";
			break;

		case 19:
			totalDeadtext.text = "12";
			bombDiffuseText.text = "5";
			break;

		case 20:
			minesPanel.SetActive (true);
			minesText.text = "9";
			break;

		case 21:
			totalDeadtext.text = "16";
			bombDiffuseText.text = "5";
			break;

		case 22:
			totalDeadtext.text = "13";
			bombDiffuseText.text = "5";
			break;

		case 23:
			totalDeadtext.text = "16";
			bombDiffuseText.text = "4";
			break;

		case 24:
			totalDeadtext.text = "10";
			bombDiffuseText.text = "4";
			break;

		case 25:
			minesPanel.SetActive (true);
			minesText.text = "11";
			break;

		case 26:
			totalDeadtext.text = "11";
			bombDiffuseText.text = "5";
			break;

		case 27:
			totalDeadtext.text = "21";
			bombDiffuseText.text = "5";
			break;

		case 28:
			totalDeadtext.text = "16";
			bombDiffuseText.text = "5";
			break;

		case 29:
			totalDeadtext.text = "20";
			bombDiffuseText.text = "5";
			break;
		}
	}

	public void StartPanelQuit()
	{
		print ("Quit Panel");
		startPanels [0].SetActive (false);
		startPanels [1].SetActive (false);
	}

	/// <summary>
	/// scoreText must hold an integer or int.Parse throws; for example "30" becomes "40", and the
	/// saved "totalscore" also grows by 10.
	/// </summary>
	public void AddScore()
	{
		score = int.Parse(scoreText.text);

		score = score + 10;
		scoreText.text = "" + score;
		totalScore = PlayerPrefs.GetInt ("totalscore");
		totalScore += 10;
		PlayerPrefs.SetInt ("totalscore", totalScore);
	}

	/// <summary>
	/// iTween calls this by name when a dialog panel finishes moving; it freezes game time, mutes
	/// all audio and raises BombDiffuseItem.isTrue.
	/// </summary>
	void OnShadeHidden()
	{
		Time.timeScale = 0;
		AudioListener.volume = 0;
		BombDiffuseItem.isTrue = true;
	}


	public void WinDialog()
	{
		print ("Win");
		// Unlocks the next level by key; on level 3 this stores "4unlocked" as "true".
		levelId = PlayerPrefs.GetInt ("level") + 1;
		PlayerPrefs.SetString (levelId + "unlocked", "true");


		// Levels 6, 8, 18 and 24 swap the first-person camera for a jail camera and start that
		// jail door's Animator.
		switch(gameLevel)
		{
		case 6:
			jailCam [0].SetActive (true);
			jailDoor [0].GetComponent<Animator> ().enabled = true;
			fpsCam.SetActive (false);
			break;

		case 8:
			jailCam [1].SetActive (true);
			jailDoor [1].GetComponent<Animator> ().enabled = true;
			fpsCam.SetActive (false);
			break;

		case 18:
			jailCam [2].SetActive (true);
			jailDoor [2].GetComponent<Animator> ().enabled = true;
			fpsCam.SetActive (false);
			break;

		case 24:
			jailCam [3].SetActive (true);
			jailDoor [3].GetComponent<Animator> ().enabled = true;
			fpsCam.SetActive (false);
			break;
		}

		// Every object tagged Civilian is expected to carry a WayPointRun component, which is
		// switched on here.
		GameObject[] civilians = GameObject.FindGameObjectsWithTag ("Civilian");

		for(int i =0; i < civilians.Length; i++)
		{
			civilians [i].GetComponent<WayPointRun> ().enabled = true;
		}

		AudioSource.PlayClipAtPoint (missionComplete, transform.position, 2f);

		isDraw = false;
		// The panel starts moving only after 5 seconds, so the ad invoked at 3 seconds comes while
		// time still runs.
		iTween.MoveTo (winPanel, iTween.Hash ("y", Screen.height / 2, "delay", 5, "oncomplete", "OnShadeHidden", "oncompletetarget", gameObject));
		Invoke ("GameWinAdds", 3f);
	}

	public void LoseDialog()
	{
		Invoke ("GameLoseAdds", 3f);
		isDraw = false;
		AudioSource.PlayClipAtPoint (missionFailed, transform.position, 2f);
		iTween.MoveTo (losePanel, iTween.Hash ("x", Screen.width / 2, "delay", 2, "oncomplete", "OnShadeHidden", "oncompletetarget", gameObject));
	}

	void GameLoseAdds()
	{
		AdsScript.ShowAdOnLevelFail();
	}

	void GameWinAdds()
	{
		AdsScript.ShowAdOnLevelCompleteOrPause();
	}

	/// <summary>
	/// With state true, time and audio stop at once and Pause runs now; otherwise Pause runs 0.5
	/// seconds later while timeScale is left as it is.
	/// </summary>
	public void PauseDialog(bool state)
	{
		
		AdsScript.ShowAdOnLevelCompleteOrPause();
		if (state) {
			AudioListener.volume = 0;
			Time.timeScale = 0;
			Pause ();
		} else
			Invoke ("Pause", 0.5f);
	}

	void Pause()
	{
		print ("Pause");
		isDraw = false;
		// ignoretimescale lets the tween move while timeScale is 0, which PauseDialog(true) has
		// already set.
		iTween.MoveTo (pausePanel, iTween.Hash ("x", Screen.width / 2, "ignoretimescale", true, "oncomplete", "OnShadeHidden", "oncompletetarget", gameObject));
	}

	public void Resume()
	{
		// Parks the pause panel off-screen at (4000, 520); Pause slides it back from there.
		pausePanel.transform.position = new Vector2 (4000, 520);
		AudioListener.volume = 1f;
		Time.timeScale = 1;
		isDraw = true;
	}

	public void Restart()
	{
		// Rewrites the saved level with its own value, so the reloaded scene repeats the same
		// level; LoadScene completes on a later frame, so the resets below still run first.
		PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt("level"));
		SceneManager.LoadScene ("GameScene");
		AudioListener.volume = 1f;
		CharacterDamage.deadCount = 0;
		BombDiffuseItem.bombCount = 0;
	}

	public void NextLevel()
	{

		winPanel.transform.position = new Vector2 (4000, 520);
		loadingPanel.SetActive (true);
		BombDiffuseItem.bombCount = 0;
		print ("Next loading");
		CharacterDamage.deadCount = 0;
		AudioListener.volume = 1f;
		CharacterDamage.deadCount = 0;
		// Advances the saved level, which Awake of the reloaded GameController reads to pick the
		// next level's objects.
		PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level") + 1);
		SceneManager.LoadScene ("GameScene");
	}

	void NextLevelLoad()
	{
	}

	public void LoadScene(int loadLevel)
	{
		BombDiffuseItem.bombCount = 0;
		CharacterDamage.deadCount = 0;
		SceneManager.LoadScene (loadLevel);
	}
}
