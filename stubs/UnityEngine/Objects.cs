// Stand-in for Unity's scene objects (Unity is not rebuilt here): objects, components, behaviours and transforms,
// with only what the game's scripts, its example and its tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		// The object leaves the scene: its behaviours get no more Update, Invoke or coroutine
		public static void Destroy (Object obj)
		{
			// This stub can destroy only GameObjects: a component passed here fails the cast and
			// throws, while Unity removes just that component.
			GameObject go = (GameObject)obj;
			go.transform.parent = null;
			Engine.Remove (go);
		}

		// The active objects of the current scene, or their components, of that type
		public static Object[] FindObjectsOfType (Type type)
		{
			return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.Prepend<Object> (o)).Where (type.IsInstanceOfType).ToArray ();
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return (T)FindObjectsOfType (typeof (T)).FirstOrDefault ();
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		internal List<Component> components = new List<Component> ();
		internal bool destroyed;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public Transform transform { get; }

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
			Engine.Wake (this);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		// Calls that method, public or not, on each behaviour of the object that has it
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				Engine.Call (b, methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {

		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool awoken, started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (gameObject, time, () => Engine.Call (this, methodName));
		}

		public void StartCoroutine (string methodName)
		{
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Step ((IEnumerator)m.Invoke (this, null));
		}

		void Step (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Engine.Schedule (gameObject, routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => Step (routine));
		}
	}

	public class Transform : Component, IEnumerable {

		public Vector3 position;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		/// <summary>
		/// Only the direct children's names are matched, so a path such as "Panel/Button" finds
		/// nothing here, unlike Unity's Transform.Find, which follows it down the hierarchy.
		/// </summary>
		public Transform Find (string name)
		{
			return children.FirstOrDefault (c => c.gameObject.name == name);
		}

		public IEnumerator GetEnumerator ()
		{
			return children.GetEnumerator ();
		}
	}

	public class Collider : Component {
	}

	public class Animator : Behaviour {
	}

	public class AudioClip : Object {
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			// Each coordinate is printed at full float precision, while Unity rounds them to a few
			// decimals.
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y);
		}
	}
}
