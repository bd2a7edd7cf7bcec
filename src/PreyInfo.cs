using UnityEngine;

public class PreyInfo : MonoBehaviour {
public int[] MinPreysToCatchLevels;
public int MinPreysToCatch=0; //its the number of preys required to capture to complete the level
public bool hasPrey=false;
public int preyCapturedCount=0;
  public UIHandler GPHandler;
     public GameObject CapturedPrey;

   public bool check;
	// Use this for initialization
	void Start () {


    int levelselect = PlayerPrefs.GetInt("SelectedLevel");
		// SelectedLevel indexes this array directly, so it needs one entry per selectable level,
		// starting from 0.
		MinPreysToCatch=MinPreysToCatchLevels[levelselect];

	}

    // Update is called once per frame
	void Update () {

   
	}
}
