using UnityEngine;
using UnityEngine.UI;

public class MainMenuUI : MonoBehaviour 
{
	private AudioSource ButtonAudioSource;
	public AudioClip ButtonAudioClip;
	public GameObject ads;

	void Start () 
	{
        // Resetting the flag on each menu load means the first StartGame press afterwards only
        // activates the ads object, while a later press shows the interstitial and loads the
        // selection scene.
        PlayerPrefs.SetInt("ACU",0);
		if (ButtonAudioClip)
		{
			// The source is created only when a clip is assigned in the inspector.
			ButtonAudioSource = GameConstants.CreateAudioSource(ButtonAudioClip, gameObject);
		}
	}
	
	
	public void StartGame()
	{
		ButtonAudioSource.Play();

        if (PlayerPrefs.GetInt("ACU") == 0)
        {
            ads.SetActive(true);
            // Marks the first press as handled so the next press takes the else branch.
            PlayerPrefs.SetInt("ACU", 1);
        }
        else 
        {
            AdMediator.showInterstitial();
            Application.LoadLevel("SelectionScene");
        }
	}
	
	public void MoreApp()
	{
		ButtonAudioSource.Play();
		Debug.Log("MoreApp ......click");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	public void LikeGame()
	{
		ButtonAudioSource.Play();
		Debug.Log("MoreApp ......click");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tyrannosaurus.rex.simulator");
	}

}
