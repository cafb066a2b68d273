// Stand-in for the Unity engine's player loop (Unity is not rebuilt here): the current scene's objects, Awake / Start /
// Update, Invoke, coroutines and tweens counted in scaled time (or real time, for a tween that asks), and scene loading at the end of a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	internal static class Engine {

		internal const float frameTime = 0.02f;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string pendingScene;
		static bool loading;
		static double time;
		static double realTime;
		static List<Timer> timers = new List<Timer> ();

		class Timer {
			public GameObject owner;
			public double due;
			public bool unscaled;
			public Action run;
		}

		internal static void Schedule (GameObject owner, float seconds, Action run, bool unscaled = false)
		{
			timers.Add (new Timer { owner = owner, due = (unscaled ? realTime : time) + seconds, unscaled = unscaled, run = run });
		}

		internal static void Call (MonoBehaviour behaviour, string method, params object[] args)
		{
			MethodInfo m = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				m.Invoke (behaviour, m.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
			}
		}

		// Awake, once for each behaviour, when the object is active in the hierarchy of a loaded scene
		internal static void Wake (GameObject go)
		{
			if (loading || !go.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ()) {
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
			}
			foreach (Transform child in go.transform.children.ToList ())
				Wake (child.gameObject);
		}

		internal static void Remove (GameObject go)
		{
			go.destroyed = true;
			objects.Remove (go);
			foreach (Transform child in go.transform.children)
				Remove (child.gameObject);
		}

		internal static void Frame ()
		{
			// Each frame here advances a fixed 0.02 s times timeScale, whereas Unity's frame time
			// varies.
			time += frameTime * Time.timeScale;
			realTime += frameTime;
			List<MonoBehaviour> live = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in live) {
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (MonoBehaviour b in live) {
				if (b.enabled && b.gameObject.activeInHierarchy)
					Call (b, "Update");
			}
			foreach (Timer t in timers.Where (t => t.due <= (t.unscaled ? realTime : time) + 1e-6).OrderBy (t => t.due).ToList ()) {
				timers.Remove (t);
				if (!t.owner.destroyed)
					t.run ();
			}
			if (pendingScene != null)
				Load ();
		}

		static void Load ()
		{
			Action build = SceneManagement.SceneManager.builders [pendingScene];
			pendingScene = null;
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear ();
			timers.Clear ();
			loading = true;
			build ();
			loading = false;
			foreach (GameObject go in objects.ToList ())
				Wake (go);
		}
	}
}
