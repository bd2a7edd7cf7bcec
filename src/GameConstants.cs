using UnityEngine;

public class GameConstants {
	/// <summary>
	/// Adds an AudioSource with the clip to the object and returns it.
	/// </summary>
	public static AudioSource CreateAudioSource(AudioClip clip, GameObject obj) {
		AudioSource source = obj.AddComponent<AudioSource>();
		source.clip = clip;
		return source;
	}
}
