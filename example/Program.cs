// Starts the game: loads the main menu, then takes one typed command a line, running a frame after each:
//   <Script> <Method> [arg]   a UI button press: that public method on the active object that carries the script
//   enter <object>            the player walks into that object's trigger
//   kill                      an enemy falls to the player
//   wait <seconds>            that much game time passes
//   show                      the active objects as a tree, with their texts and positions
// It ends at the end of the input or when a script quits the game.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program {

	static bool running = true;

	static void Main ()
	{
		Application.quitting += () => running = false;
		Scenes.Register ();
		SceneManager.LoadScene ("MainMenu");
		Time.Pass (0.04f);
		string line;
		while (running && (line = Console.ReadLine ()) != null) {
			if (Console.IsInputRedirected)
				Console.WriteLine ("> " + line);
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (words.Length > 0)
					Run (words);
			} catch (Exception e) {
				Console.WriteLine (e.Message);
			}
			Time.Pass (0);
		}
	}

	static void Run (string[] words)
	{
		switch (words [0]) {
		case "enter":
			GameObject target = (GameObject)Object.FindObjectsOfType (typeof (GameObject)).FirstOrDefault (o => o.name == words [1]);
			if (target == null)
				Console.WriteLine ("No " + words [1] + " in the scene");
			else
				target.SendMessage ("OnTriggerEnter", GameObject.FindGameObjectWithTag ("Player").GetComponent<Collider> ());
			break;

		case "kill":
			CharacterDamage.deadCount++;
			break;

		case "wait":
			Time.Pass (float.Parse (words [1]));
			break;

		case "show":
			foreach (GameObject root in Object.FindObjectsOfType (typeof (GameObject)).Cast<GameObject> ().Where (o => o.transform.parent == null))
				Show (root.transform, "");
			break;

		default:
			Type script = typeof (GameController).Assembly.GetType (words [0]);
			MethodInfo method = script == null ? null : script.GetMethod (words [1]);
			Component holder = method == null ? null : (Component)Object.FindObjectsOfType (script).FirstOrDefault ();
			if (holder == null) {
				Console.WriteLine ("No " + string.Join (" ", words.Take (2)) + " in the scene");
				break;
			}
			object arg = words.Length > 2 ? Convert.ChangeType (words [2], method.GetParameters () [0].ParameterType) : null;
			holder.gameObject.SendMessage (words [1], arg);
			break;
		}
	}

	static void Show (Transform transform, string indent)
	{
		if (!transform.gameObject.activeSelf)
			return;
		Text label = transform.GetComponent<Text> ();
		Console.WriteLine (indent + transform.gameObject.name + (label == null ? "" : " \"" + label.text + "\"") + (transform.position.Equals (new Vector3 ()) ? "" : " " + transform.position));
		foreach (Transform child in transform)
			Show (child, indent + "  ");
	}
}
