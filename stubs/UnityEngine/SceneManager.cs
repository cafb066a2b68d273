// Stand-in for Unity's SceneManager (Unity is not rebuilt here): the host registers a builder for each scene
// in build order; a load replaces the current scene at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {

	public static class SceneManager {

		internal static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static List<string> buildOrder = new List<string> ();

		// The host's part: the scene that this name, and the next build index, load
		public static void AddScene (string sceneName, Action build)
		{
			if (!buildOrder.Contains (sceneName))
				buildOrder.Add (sceneName);
			builders [sceneName] = build;
		}

		public static void LoadScene (string sceneName)
		{
			// An unknown name throws here at the frame's end; Unity logs an error instead.
			Engine.pendingScene = sceneName;
		}

		public static void LoadScene (int sceneBuildIndex)
		{
			LoadScene (buildOrder [sceneBuildIndex]);
		}
	}
}
