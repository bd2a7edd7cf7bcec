// A plain stand-in for the Unity engine.
namespace UnityEngine;

public class Animation : Behaviour {
	string playing;

	public void Play(string animation) {
		playing = animation;
		System.Console.WriteLine(gameObject.name + " animation: " + animation);
	}

	public bool IsPlaying(string name) {
		return playing == name;
	}
}
