// Stand-in for Unity's time, store and device services (Unity is not rebuilt here): a 1280x720 screen,
// no sound device (a played clip is printed), and PlayerPrefs kept for the program's run.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace UnityEngine {

	public static class Time {

		public static float timeScale = 1;

		// The host's part: lets that many seconds pass in fixed frames, at least one
		public static void Pass (float seconds)
		{
			for (int i = Math.Max (1, (int)Math.Round (seconds / Engine.frameTime)); i > 0; i--)
				Engine.Frame ();
		}
	}

	public static class PlayerPrefs {

		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out object value) ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static string GetString (string key)
		{
			return values.TryGetValue (key, out object value) ? (string)value : "";
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class AudioSource {

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume)
		{
			Debug.Log ("Playing " + clip.name + " at " + position);
		}
	}

	public static class AudioListener {

		public static float volume = 1;
	}

	public static class Screen {

		public static int width = 1280;
		public static int height = 720;
	}

	public static class Random {

		static System.Random generator = new System.Random ();

		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Debug {

		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public enum NetworkReachability {
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public static class Application {

		// Raised by Quit: the program's run ends there
		public static event Action quitting;

		public static NetworkReachability internetReachability {
			get { return NetworkInterface.GetIsNetworkAvailable () ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("Opening " + url);
		}

		public static void Quit ()
		{
			if (quitting != null)
				quitting ();
		}
	}
}
