// What each test starts from: a clean store and counters, the game's scenes registered as the example does,
// and the printed output kept to read.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTest {

	protected StringWriter output = new StringWriter ();

	public GameTest ()
	{
		PlayerPrefs.DeleteAll ();
		CharacterDamage.deadCount = 0;
		BombDiffuseItem.bombCount = 0;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Advertisement.nextResult = null;
		Console.SetOut (output);
		// Registering again per test only overwrites the same builders.
		Scenes.Register ();
	}

	// Loaded at the end of the first frame, started in the second
	protected static void Load (string scene)
	{
		SceneManager.LoadScene (scene);
		Time.Pass (0.04f);
	}
}
