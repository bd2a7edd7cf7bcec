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
	bool idlePlaying;
	// Use this for initialization
	void Start () {
		AnimalController = GetComponent<Animals>();
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		idlePlaying = false;
		playerPosition = playerpositionn.transform;
	}
	
	// Update is called once per frame
	void Update () {
		// The idlePlaying flag holds one random idle animation for a second before another is picked,
		// instead of restarting every frame.
		if (!idlePlaying) {
			idlePlaying = true;
			PlayRandomIdleAnim ();
		}
	}

	void PlayRandomIdleAnim(){
		// The upper bound is exclusive, so any index is valid. IdleAnimationNames must not be
		// empty.
		int animationIndex = Random.Range (0, IdleAnimationNames.Length);
		animation.Play (IdleAnimationNames [animationIndex]);
		Invoke ("IdleAnimDone",1);
	}

	void IdleAnimDone(){
		idlePlaying = false;
	}
}
