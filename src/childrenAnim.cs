using UnityEngine;


/**
 * Children that play random idle animations
 */
public class childrenAnim : MonoBehaviour {

	public string IdleAnimString;
	public string[] IdleAnimationNames;



	Transform playerPosition;
	public GameObject playerpositionn;

	Animals AnimalController;
	public Transform Player;
	bool check;
	// Use this for initialization
	void Start () {
		AnimalController = GetComponent<Animals>();
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		check = false;
		playerPosition = playerpositionn.transform;
	}
	
	// Update is called once per frame
	void Update () {
		// The check flag holds one random idle animation for a second before another is picked,
		// instead of restarting every frame.
		if (!check) {
			check = true;
			TestIdleAnimRun ();
		}
	}

	void TestIdleAnimRun(){
		// The upper bound is exclusive, so any index is valid. IdleAnimationNames must not be
		// empty.
		int animationIndex = Random.Range (0, IdleAnimationNames.Length);
		animation.Play (IdleAnimationNames [animationIndex]);
		Invoke ("checking",1);
	}

	void checking(){
		check = false;
	}
}
