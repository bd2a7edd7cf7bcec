/*
 * Sets two child components from the stored level: level 3 enables the animation and disables
 * movement, level 4 enables both, and other levels leave them untouched.
 */
using UnityEngine;

public class ScriptingEnablingDisabling : MonoBehaviour {

  public childrenAnim childanim;
  public PlayerChildHandler   childmov;

   void Start () {

     int selectedLevel=PlayerPrefs.GetInt("SelectedLevel");

     if(selectedLevel==3)
     {
     childanim.enabled=true;
     childmov.enabled=false;
     }

     if(selectedLevel==4)
     {
     childanim.enabled=true;
     childmov.enabled=true;
     }



	
	}
}
