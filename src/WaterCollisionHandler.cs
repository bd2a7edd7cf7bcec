/*
 * When the player collides with this object, it forces walking on, recolors the shift button and
 * sets the lion controller's water flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaterCollisionHandler : MonoBehaviour {

	public ThirdPersonController player;
	public LionController controller;
	public GameObject shiftButton;

	void Start () {

	}
	
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
		// Compares object names, not references.
		if (col.gameObject.name == player.name) {
			player.walking=true;
			shiftButton.GetComponent<Image> ().color = new Color (1f, 0.818f ,0f,1);
			Debug.Log ("swim");
			controller.isLionInWater = true;
		}
	}
}
