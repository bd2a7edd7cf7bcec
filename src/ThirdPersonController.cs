using UnityEngine;

/// <summary>
/// The lion's controller. The HUD sets walking and isJumping and starts the attack and eat animations.
/// </summary>
public class ThirdPersonController : MonoBehaviour {
	public bool walking;
	public bool isJumping;
	public bool Grounded = true;
	public float jumpTime = 0.5f;
	private Animator animator;

	void Start() {
		animator = GetComponent<Animator>();
	}

	void Update() {
		// A jump asked for on the ground leaves it until Land, jumpTime later; one asked for in the air is dropped.
		if (isJumping && Grounded) {
			Grounded = false;
			Invoke("Land", jumpTime);
		}
		isJumping = false;
	}

	void Land() {
		Grounded = true;
	}

	public void LionAttackStart() {
		animator.SetTrigger("Attack");
	}

	public void LionEatStart() {
		animator.SetTrigger("Eat");
	}
}
