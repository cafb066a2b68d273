// Stand-in for the iTween asset: MoveTo puts the target at the new x / y once its delay and time have passed
// in scaled time (real time with ignoretimescale), then sends oncomplete; PunchScale springs back at once, so it only prints.
using System;
using System.Collections;
using UnityEngine;

public class iTween {

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		float delay = args.ContainsKey ("delay") ? Convert.ToSingle (args ["delay"]) : 0;
		float time = args.ContainsKey ("time") ? Convert.ToSingle (args ["time"]) : 1;
		bool unscaled = args.ContainsKey ("ignoretimescale") && (bool)args ["ignoretimescale"];
		// z, easing and path are ignored here; iTween honours them.
		Engine.Schedule (target, delay + time, () => {
			Vector3 position = target.transform.position;
			if (args.ContainsKey ("x"))
				position.x = Convert.ToSingle (args ["x"]);
			if (args.ContainsKey ("y"))
				position.y = Convert.ToSingle (args ["y"]);
			target.transform.position = position;
			if (args.ContainsKey ("oncomplete"))
				((GameObject)(args ["oncompletetarget"] ?? target)).SendMessage ((string)args ["oncomplete"]);
		}, unscaled);
	}

	public static void PunchScale (GameObject target, Hashtable args)
	{
		Debug.Log ("Punch " + target.name);
	}
}
