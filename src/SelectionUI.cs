/*
 * Runs the level-select screen. The arrow buttons step a counter through the LevelArr panels, show
 * one panel at a time and store its index in the SelectedLevel pref. Each frame that index is
 * compared with UnlockedLevels to show either the go-hunt button or the wrong marker.
 */
using UnityEngine;

public class SelectionUI : MonoBehaviour
{

    public AudioClip ButtonAudioClip;
    private AudioSource ButtonAudioSource;

    public GameObject loading;
    public GameObject wrong;
    public GameObject[] ImagesArr;
    public GameObject gohuntbutton;
    public GameObject[] LevelArr;
    public GameObject rightButton;
    public GameObject Leftbutton;
    private int rightButtonCounter;
    public GameObject[] loadinglevelArr;
    void Start()
    {
        Leftbutton.SetActive(false);

        // Each visit starts on level 0, which matches rightButtonCounter's default of 0, so the
        // counter and the stored selection agree.
        PlayerPrefs.SetInt("SelectedLevel", 0);
        // GetInt returns 0 for a missing key, so on a first run this stores 0 and only level 0 is
        // unlocked.
        if (PlayerPrefs.GetInt("UnlockedLevels") == 0)
        {
            PlayerPrefs.SetInt("UnlockedLevels", 0);
        }
        loading.SetActive(false);
        wrong.SetActive(false);
        if (ButtonAudioClip)
        {
            ButtonAudioSource = GameConstants.CreateAudioSource(ButtonAudioClip, gameObject);
        }
        for (int i = 1; i < LevelArr.Length; i++)
        {
            LevelArr[i].SetActive(false);
        }
        // Level 0 is always within the unlocked range, so its lock (child 0) is hidden from the
        // start.
        LevelArr[0].transform.GetChild(0).gameObject.SetActive(false);
    }
    void Update()
    {

        // Both prefs are read every frame, so the buttons follow any change to either value.
        int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");

        if (selectedLevel <= unlockedLevels)
        {
          
            wrong.SetActive(false);
            gohuntbutton.SetActive(true);
        }
        else
        {
            wrong.SetActive(true);
            gohuntbutton.SetActive(false);
           
        }

    }



    public void GoHunt()
    {
        int unlockLevels = PlayerPrefs.GetInt("UnlockedLevels");
        int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");

        if (selectedLevel <= unlockLevels)
        {
            wrong.SetActive(false);
            ButtonAudioSource.volume = 1;
            ButtonAudioSource.Play();

            loading.SetActive(true);
            Application.LoadLevel("GamePlayScene");
        }
        else
        {
            wrong.SetActive(true);

        }
    }




    public void Back()
    {
        ButtonAudioSource.volume = 1; 
        ButtonAudioSource.Play();
        Application.LoadLevel("MainMenu");
    }



    public void RightButtonOnClick()
    {
        Debug.Log(rightButtonCounter);
        // Because the counter only increments from 3 or below, it stops at 4, the level at which
        // the right button is hidden below.
        if (rightButtonCounter <= 3)
        {

            rightButtonCounter++;


        }


        // Shows only the panel at the counter's index and stores that index. If the counter is
        // past the array's end, every panel is hidden and SelectedLevel keeps its old value.
        for (int i = 0; i < LevelArr.Length; i++)
        {
            if (i == rightButtonCounter)
            {
                LevelArr[i].SetActive(true);
                PlayerPrefs.SetInt("SelectedLevel", i);

            }
            else
            {
                LevelArr[i].SetActive(false);
            }
        }

        HideLocks();
        int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");

        // Moving from level 0 to level 1 brings back the left button that Start hid.
        if (selectedLevel == 1)
        {
            Leftbutton.SetActive(true);
        }
        if (selectedLevel == 4)
        {
            rightButton.SetActive(false);
        }
    }



    public void LeftButtonOnClick()
    {
        // The counter stops at 0, so the index never goes negative.
        if (rightButtonCounter > 0)
        {
            rightButtonCounter--;
        }


        for (int i = 0; i < LevelArr.Length; i++)
        {
            if (i == rightButtonCounter)
            {
                LevelArr[i].SetActive(true);
                PlayerPrefs.SetInt("SelectedLevel", i);
            }
            else
            {
                LevelArr[i].SetActive(false);
            }
        }
        HideLocks();
        int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
        if (selectedLevel == 0)
        {
            Leftbutton.SetActive(false);
        }
        // Stepping back from level 4 to level 3 restores the right button.
        if (selectedLevel == 3)
        {
            rightButton.SetActive(true);
        }

    }

    /// <summary>
    /// Hides the lock (child 0) of each panel up to the selected level. Nothing changes when the
    /// selected level is locked.
    /// </summary>
    void HideLocks()
    {
        int selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
        if (selectedLevel <= unlockedLevels)
        {
           
            // For example, with level 2 selected and 3 unlocked, the locks on panels 0, 1 and 2
            // are hidden. Nothing here shows a lock again.
            for (int i = 0; i <= selectedLevel; i++)
            {
                LevelArr[i].transform.GetChild(0).gameObject.SetActive(false);
            }

        }
    }
}
