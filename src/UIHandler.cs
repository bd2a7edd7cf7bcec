/*
 * Connects the gameplay HUD buttons to the player and lion controller, and runs the pause,
 * game-over and level-complete overlays. Start creates an audio source for each clip that is
 * assigned, hides the overlays and the front camera, greys the shift button and makes the damage
 * image transparent. Eating works in two parts: EatButtonPress resets the eating bar and starts
 * EatingBarFilling on a repeating timer, and Update stops that timer and heals once the bar's
 * scale passes 1. The end-of-game methods show their overlay after an Invoke delay and freeze time
 * with timeScale 0. The navigation buttons set timeScale back to 1 before they resume or load a
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour {

	public ThirdPersonController player;
	public LionController lionController;
	public bool EatButtonPressed;
	public GameObject EatButton;
	public GameObject ShiftButton;
	public Animals AnimalController;
	/// <summary>
	/// Holds the shift button's color from the inspector, captured in Start, so ShiftButtonClick
	/// can restore it when walking is turned on.
	/// </summary>
	Color ButtonColor;
	/// <summary>
	/// Found by name in Start. DoDamage sets its Image alpha to 1 on each hit, and Update fades it
	/// out.
	/// </summary>
	GameObject damage;

	public Camera mainCamera;
	public Camera frontCamera;

	AudioSource ButtonAudioSource;
	public AudioClip ButtonAudioClip;

	AudioSource lionDeathAudioSource;
	public AudioClip lionDeathAudioClip;

	AudioSource lionJumpAudioSource;
	public AudioClip lionJumpAudioClip;

	AudioSource lionHitAudioSource;
	public AudioClip lionHitAudioClip;

    public GameObject PausedController;
    public GameObject GameoverController;
    public GameObject GamecompleteController;

	void Start() {

        // Each audio source is created only if its clip is assigned.
        if(ButtonAudioClip) {
            ButtonAudioSource = GameConstants.CreateAudioSource(ButtonAudioClip, gameObject);
        }

        if(lionDeathAudioClip) {
		    lionDeathAudioSource = GameConstants.CreateAudioSource(lionDeathAudioClip, gameObject);
		    lionDeathAudioSource.volume = 0.3f;
        }

        if(lionJumpAudioClip) {
		    lionJumpAudioSource = GameConstants.CreateAudioSource(lionJumpAudioClip, gameObject);
		    lionJumpAudioSource.volume = 0.5f;
        }

        if(lionHitAudioClip) {
            lionHitAudioSource = GameConstants.CreateAudioSource(lionHitAudioClip, gameObject);
		}

        frontCamera.gameObject.SetActive(false);
		PausedController.SetActive(false);
		GameoverController.SetActive(false);
		GamecompleteController.SetActive(false);

		// The original color is saved before the button is greyed so ShiftButtonClick can put it
		// back.
		ButtonColor = ShiftButton.GetComponent<Image>().color;
		ShiftButton.GetComponent<Image>().color = Color.gray;
		damage = GameObject.Find ("Damage");
		// Alpha 0 keeps the damage image invisible until DoDamage sets it to 1.
		damage.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0);
		EatButton.SetActive(false);
	}

	public void DoDamage() {
		lionHitAudioSource.volume = 0.1f;
		lionHitAudioSource.Play ();
		lionController.healthBar.GetComponent<Animator> ().SetBool ("Idle", false);
		lionController.healthBar.GetComponent<Animator> ().SetBool ("HelthBarAlarm", true);
		// After 2 seconds, returnAnimation switches the health bar animator from the alarm state
		// back to idle.
		Invoke ("returnAnimation", 2);
		damage.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
	}

	void returnAnimation() {
		lionController.healthBar.GetComponent<Animator> ().SetBool ("Idle", true);
		lionController.healthBar.GetComponent<Animator> ().SetBool ("HelthBarAlarm", false);
	}

	// Update is called once per frame
	void Update () {
		if (damage) {
			// Removes 0.02 alpha each frame, so a hit flash at alpha 1 reaches 0 after about 50
			// frames.
			damage.GetComponent<Image> ().color = new Color (1, 1, 1, damage.GetComponent<Image> ().color.a - 0.02f);
		}
		if (EatButtonPressed) {
			// The bar starts at 0 and grows by 0.01 every 0.02 s, so it passes 1 after roughly 100
			// ticks, about 2 seconds after the 0.1 s start delay.
			if (lionController.EatingBar.transform.localScale.x <= 1) {
				Debug.Log ("Eating .....");
			} else {
				EatButtonPressed = false;
				CancelInvoke ("EatingBarFilling");
				Debug.Log ("Eating .....Done");
				// Heals only at 180 or less, then caps at 200. For example, 170 becomes 190 and
				// 180 becomes 200. Above 180 there is no heal, but the eat button still hides.
				if (lionController.LionCurrentHealth <= 180) {
					lionController.LionCurrentHealth += 20;
					lionController.healthBar.GetComponent<Animator> ().SetBool ("Idle", false);
					lionController.healthBar.GetComponent<Animator> ().SetBool ("HelthBarAlarm", true);
					Invoke ("returnAnimation", 2);
					if (lionController.LionCurrentHealth > 200) {
						lionController.LionCurrentHealth = 200;
					}
				}
				EatButton.SetActive (false);
			}
		}
	}

	void EatingBarFilling(){
		lionController.EatingBar.transform.localScale = new Vector3(lionController.EatingBar.transform.localScale.x + 0.01f,1,1);
	}

	public void EatButtonPress() {
		// Prevents a second press during eating from starting another fill timer on top of the
		// first.
		if (EatButtonPressed == false) {
			EatButtonPressed = true;
			EatButton.SetActive(true);
			lionController.EatingBar.transform.localScale = new Vector3( 0,1,1);
			InvokeRepeating ("EatingBarFilling", 0.1f, 0.02f);
		}
	}

	public void EatButtonPressedUI(bool value) {
		// Sets only the flag; it does not start or stop the fill timer started in EatButtonPress.
		EatButtonPressed = value;
		Debug.Log ("Button Pressing ..." + value);
	}

	public void ShiftButtonClick() {
        ButtonAudioSource.Play();
        // A grey button means walking is off; the saved color means walking is on.
        player.walking = !player.walking;
        if(!player.walking) {
            ShiftButton.GetComponent<Image>().color = Color.gray;
        } else {
            ShiftButton.GetComponent<Image>().color = ButtonColor;
        }
        Debug.Log("Shift button ...");
    }

    public void JumpButtonClick() {
        player.isJumping = true;

        // The jump flag is always set, but the jump sound plays only when the player is grounded.
        if(player.Grounded) {
            lionJumpAudioSource.Play();
        }

        Debug.Log("Jump button ...");
    }

	public void AttackButtonClick() {
		player.LionAttackStart();
		Debug.Log("Attack button ...");
    }

    public void EatButtonClick() {
        ButtonAudioSource.Play();
        player.LionEatStart();
        Debug.Log("Eat button ...");
    }

    public void PauseButtonClick()
    {
        ButtonAudioSource.Play();
        // Time is frozen here; ResumeButtonClick sets timeScale back to 1.
        Time.timeScale = 0;
		PausedController.SetActive(true);
        AdMediator.showInterstitial();
    }

    public void Gamecomplete() {
        // Invoke runs on scaled time, so this 3 second delay does not count down while timeScale
        // is 0.
        Invoke("GamecompleteDone", 3);
    }

    void GamecompleteDone() {
        Time.timeScale = 0;
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
        int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
        // Raises UnlockedLevels only when the next level is beyond it. For example, selected 2 and
        // unlocked 2 become unlocked 3, while unlocked 5 stays 5.
        if (selectedLevel + 1 > unlockedLevels)
        {
            PlayerPrefs.SetInt("UnlockedLevels", selectedLevel + 1);
        }
        GamecompleteController.SetActive(true);
        AdMediator.showInterstitial();
    }

    public void GameOver() {
        lionDeathAudioSource.Play();
        // The death sound plays at once, and the overlay appears 2 seconds later.
        Invoke("GameOverDone", 2.0f);
        Debug.Log("GameOverDone ...");
    }

    void GameOverDone() {
        Time.timeScale = 0;
        GameoverController.SetActive(true);
        AdMediator.showInterstitial();
    }

    public void HomeButtonClick() {
        ButtonAudioSource.Play();
        // Time.timeScale is global and carries over to the next scene, so it is reset before
        // loading.
        Time.timeScale = 1;
        Application.LoadLevel("SelectionScene");
        PausedController.SetActive(false);
        GameoverController.SetActive(false);
        GamecompleteController.SetActive(false);
        GameObject.Find("AdInitializer").SendMessage("ShowUnityAds");
    }

    public void ResumeButtonClick() {
        ButtonAudioSource.Play();
        Time.timeScale = 1;
        PausedController.SetActive(false);
        GameoverController.SetActive(false);
        GamecompleteController.SetActive(false);
        Debug.Log("ResumeButtonClick ...");
    }

    public void RetryButtonClick() {
        ButtonAudioSource.Play();
        Time.timeScale = 1;
        Application.LoadLevel("GamePlayScene");
        PausedController.SetActive(false);
        GameoverController.SetActive(false);
        GamecompleteController.SetActive(false);
        Debug.Log("RetryButtonClick ...");
    }

	public void HelpingTextOkButtonOnClick() {
		ButtonAudioSource.Play();
		lionController.HelpingDialogue.SetActive(false);
	}

	public void NextButtonClick() {
        ButtonAudioSource.Play();
        Time.timeScale = 1;
        int select = PlayerPrefs.GetInt("SelectedLevel");
        select = select + 1;
        Debug.Log("Before " + select);
        // Advances SelectedLevel only while the new value stays below 5. For example, 3 becomes 4,
        // but 4 stays 4 and the same level reloads. The second read only feeds the log line.
        if (select < 5)
        {
            PlayerPrefs.SetInt("SelectedLevel", select);
        }
        select = PlayerPrefs.GetInt("SelectedLevel");
        select = select + 1;
        Debug.Log("After " + select);
        PausedController.SetActive(false);
        GameoverController.SetActive(false);
        GamecompleteController.SetActive(false);
        Application.LoadLevel("GamePlayScene");
        Debug.Log("NextButtonClick ...");
    }
    public void SwitchCamera() {
        ButtonAudioSource.Play();
        // Toggles only the front camera; the main camera is left unchanged.
        if (frontCamera.gameObject.activeSelf) {
            frontCamera.gameObject.SetActive(false);
        } else {
            frontCamera.gameObject.SetActive(true);

        }
    }
}
