using UnityEngine;

/// <summary>
/// The lion's state that the HUD and the water read and change. 200 is full health.
/// </summary>
public class LionController : MonoBehaviour {
	public GameObject healthBar;
	public GameObject EatingBar;
	public int LionCurrentHealth = 200;
	public GameObject HelpingDialogue;
	public bool isLionInWater;
}
