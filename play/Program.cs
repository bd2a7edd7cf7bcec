using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: the Unity player's part. Reads typed commands, one a line, and prints the scene after each.
/// </summary>
public class Program {
	public static void Main() {
		Scenes.Register();
		Engine.Load("MainMenu");
		Show(1);
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "wait") {
				Show((int)Math.Round(float.Parse(words[1]) / Engine.frame));
			} else if (words.Length > 0 && (words[0] == "swim" ? Scenes.Swim() : Scenes.Click(words[0], words.Skip(1).Select(word => (object)(word == "true")).ToArray()))) {
				Show(1);
			} else {
				Console.WriteLine("unknown: " + line);
			}
		}
	}

	/// <summary>
	/// Runs the frames and prints the scene after the last, before a scene that it loads replaces it.
	/// </summary>
	static void Show(int frames) {
		for (int i = 1; i < frames; i++) {
			Engine.Frame();
		}
		do {
			Engine.Frame(false);
			Print();
		} while (Engine.LoadPending());
	}

	static void Print() {
		Console.WriteLine("== " + Engine.scene + ": SelectedLevel " + PlayerPrefs.GetInt("SelectedLevel") + ", UnlockedLevels "
			+ PlayerPrefs.GetInt("UnlockedLevels") + ", time scale " + Time.timeScale);
		GameObject lion = GameObject.FindWithTag("Player");
		if (lion) {
			Console.WriteLine("lion health " + lion.GetComponent<LionController>().LionCurrentHealth);
		}
		Console.WriteLine("active: " + string.Join(", ", Engine.objects.Where(obj => obj.activeInHierarchy).Select(Describe)));
	}

	static string Describe(GameObject obj) {
		string text = obj.name;
		if (obj.transform.position.magnitude > 0) {
			text += " " + obj.transform.position;
		}
		Image image = obj.GetComponent<Image>();
		if (image) {
			text += " " + image.color;
		}
		return text;
	}
}
