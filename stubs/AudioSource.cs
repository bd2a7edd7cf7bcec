// A plain stand-in for the Unity engine.
namespace UnityEngine;

public class AudioSource : Behaviour {
	public AudioClip clip;
	public float volume = 1;

	public void Play() {
		System.Console.WriteLine("sound: " + clip.name);
	}
}
