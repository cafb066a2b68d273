// Stand-in for the FPS asset's PlayAudioAtPos: plays the clip through the engine's AudioSource.
using UnityEngine;

public static class PlayAudioAtPos {

	public static void PlayClipAt (AudioClip clip, Vector3 position, float volume, float spatialBlend, float pitch, float minDistance, float maxDistance)
	{
		AudioSource.PlayClipAtPoint (clip, position, volume);
	}
}
