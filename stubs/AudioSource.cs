// A plain stand-in for the Unity engine.
namespace UnityEngine;

public class AudioSource : Behaviour {
	public AudioClip clip;
	public float volume = 1;
	public bool isPlaying;

	public void Play() {
		isPlaying = true;
		System.Console.WriteLine("sound: " + clip.name);
	}
}
