/*
 * Plays the help clip at this object's position whenever an object tagged Player enters its
 * trigger.
 */
using UnityEngine;

public class HelpUsSound : MonoBehaviour {

	public AudioClip helpSound;
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			print ("Player");
			PlayAudioAtPos.PlayClipAt(helpSound, transform.position, 2f, 1f, 1f, 1f, 1000f);
		}
	}

}
