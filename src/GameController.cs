/*
 * Handles the in-game buttons. Driving buttons look up the object tagged Maincar on every call and
 * write RaceValue or BrakeValue on its CarMoving component. The gear buttons work as a three-step
 * cycle kept in gearno. Pausing sets timeScale to 0 and clears the static stopsteer flags. Resume
 * and the four dialog-closing handlers set timeScale to 1 and the flags to true. Restart, main
 * menu and next level reload scenes, and some adjust the PlayerPrefs "LevelNo" key written by
 * GameCompleteScript. Start must run before any button, since every handler plays a sound through
 * the SoundManager it finds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public GameObject pausedialog;
    public GameObject rateusdialoge;
    /// <summary>
    /// Set in Start, but the handlers search for the Maincar tag again on each call.
    /// </summary>
    private CarMoving CarInput;
    public SoundManager sound1;
    public GameObject gearup;
    public GameObject geardown;
    public GameObject gearNeutral;
    public GameObject ObjectiveDialoge;
    public GameObject stopdialoge;
    public GameObject liftFromtrain;
    public GameObject liftFromStation;
    public GameObject horn;

    /// <summary>
    /// Gear state: 1, 2 and 3 are the steps at which GearBack, GearNeutral and GearForward act, in
    /// that order. GearForward sets it back to 1.
    /// </summary>
    private int gearno = 1;
	void Start ()
    {
        MoPubAds.hideBanner(true);
        CarInput = GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>();
        sound1 = GameObject.Find("Game play Sound").GetComponent<SoundManager>();
	}
	
	void Update () 
    {
        Debug.Log("gearno : " + gearno);
    }

    /// <summary>
    /// Acts only at step 3: sets RaceValue 3, shows only the down button and sets gearno back to 1.
    /// </summary>
    public void GearForward()
    {
        sound1.playClickSound();
        if (gearno == 3)
        {
            GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().RaceValue = 3;
            gearup.SetActive(false);
            geardown.SetActive(true);
            gearNeutral.SetActive(false);
            gearno = 1;
        }
    }

    /// <summary>
    /// Calls made out of order only play the click. Traced from the start: GearBack gives RaceValue
    /// 1 and gearno 2, then this gives RaceValue 2 and gearno 3, then GearForward gives RaceValue 3
    /// and gearno 1.
    /// </summary>
    public void GearNeutral()
    {
        sound1.playClickSound();
        Debug.Log("in gearneutral");
        if (gearno == 2)
        {
            gearup.SetActive(true);
            geardown.SetActive(false);
            gearNeutral.SetActive(false);
            GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().RaceValue = 2;
            gearno += 1;
        }
    }

    /// <summary>
    /// Acts only at step 1. It shows the up button, hides the down button and moves the cycle to
    /// step 2.
    /// </summary>
    public void GearBack()
    {
        sound1.playClickSound();
        if (gearno == 1)
        {
            GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().RaceValue = 1;
            geardown.SetActive(false);
            gearup.SetActive(true);
            gearNeutral.SetActive(false);
            gearno += 1;
        }
    }

    /// <summary>
    /// Press/release pair: BrakeValue is 1 while held and 0 after release.
    /// </summary>
    public void ApplyBreak()
    {
        GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().BrakeValue = 1;
    }

    public void RemoveBreak()
    {
        GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().BrakeValue = 0;
    }

    /// <summary>
    /// Reverse and acceleration hold RaceValue at -1 or 1 and reset it to 0 on release. This
    /// overwrites whatever value a gear button set.
    /// </summary>
    public void ReverseStart()
    {
        GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().RaceValue = -1;
    }

    public void ReverseStop()
    {
        GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().RaceValue = 0;
    }

    public void AccelerationStart()
    {
        GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().RaceValue = 1;
    }

    public void AccelerationStop()
    {
        GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>().RaceValue = 0;
    }

    public void Headlights()
    {
        GameObject o = GameObject.FindGameObjectWithTag("Maincar");
        // Toggles the child named FrontLights by flipping its own activeSelf.
        o.transform.FindChild("FrontLights").gameObject.SetActive(!o.transform.FindChild("FrontLights").gameObject.activeSelf);

    }
    /// <summary>
    /// WaitForSeconds runs on scaled time, so the callers set timeScale to 1 alongside it. Only
    /// Rotation.stopsteer is set again here, not ExcavatorRotation.stopsteer.
    /// </summary>
    IEnumerator SteerShow()
    {
        Debug.Log("steer show");
        yield return new WaitForSeconds(2);
        Debug.Log("after wait");
        Rotation.stopsteer = true;
    }

    public void pausebtnClicked()
    {
        // The counter stops at 2. For example, after two pauses it reads 2, and the next main-menu
        // click shows the rate dialog instead of leaving.
        if (Constants.rateuscounter < 2)
        {
            Debug.Log("Rate us counter value in pause btn : " + Constants.rateuscounter);
            Constants.rateuscounter += 1;
        }
        Constants.gamePause = true;
        Rotation.stopsteer = false;
        ExcavatorRotation.stopsteer = false;
        pausedialog.SetActive(true);
        sound1.playClickSound();
        // Freezes scaled time until a resume, a restart or a dialog handler sets it back to 1.
        Time.timeScale = 0;

    }

    public void ResumebtnClicked()
    {
        Rotation.stopsteer = true;
        ExcavatorRotation.stopsteer = true;
        pausedialog.SetActive(false);
        sound1.playClickSound();
        Time.timeScale = 1;
    }

    /// <summary>
    /// Reloads the current scene without touching LevelNo, unlike RestartbtnClicked.
    /// </summary>
    public void PauseRestartbtnClicked()
    {
        StartCoroutine(SteerShow());
        Time.timeScale = 1;
        MoPubAds.loadAd(MoPubAds._interstitialOnPause, MoPubAds._locGamePauseRestart);
        MoPubAds.showAd(MoPubAds._interstitialOnPause, MoPubAds._locGamePauseRestart);
        Application.LoadLevel(Application.loadedLevel);
        sound1.playClickSound();
    }
    
    public void RestartbtnClicked()
    {
        StartCoroutine(SteerShow());
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("LevelNo") >= 1)
        {
            // Undoes LevelComp's increment. For example, if levelnumber is 4 and LevelComp stored
            // 5, LevelNo goes back to 4 before the same scene reloads.
            if (LevelManager.levelnumber != PlayerPrefs.GetInt("LevelNo"))
            {
                int previous = PlayerPrefs.GetInt("LevelNo") - 1;
                Debug.Log("leve; num : " + previous);
                PlayerPrefs.SetInt("LevelNo", previous);
            }
        }
        Application.LoadLevel(Application.loadedLevel);
        sound1.playClickSound();
    }

    public void MainMenubtnClicked()
    {
        sound1.playClickSound();
        // The rate branch loads no scene and resets the counter to 0, so the next click takes the
        // else branch and loads scene 0.
        if (Constants.rateuscounter == 2)
        {
            Debug.Log("Rate us counter value in menu btn : " + Constants.rateuscounter);
            rateusdialoge.SetActive(true);
            Time.timeScale = 1;
            Constants.rateuscounter = 0;
        }
        else
        {
            StartCoroutine(SteerShow());
            Debug.Log("main menu clicked");
            Time.timeScale = 1;
            MoPubAds.loadAd(MoPubAds._interstitialOnPauseReturn, MoPubAds._locGamePauseReturn);
            MoPubAds.showAd(MoPubAds._interstitialOnPauseReturn, MoPubAds._locGamePauseReturn);
            Application.LoadLevel(0);
            
        }
        
    }

        public void NextLevelBtnClicked()
        {
            sound1.playClickSound();
            Debug.Log("NextLevelClicked");
            Time.timeScale = 1;
            Debug.Log("playerpref value : " + PlayerPrefs.GetInt("LevelNo"));
            // Reloads the same scene, so the level shown depends on the LevelNo that LevelComp
            // stored. After level 10 that value is 11, and the click only unfreezes time.
            if (PlayerPrefs.GetInt("LevelNo") <= 10)
            {
                Application.LoadLevel(Application.loadedLevel);
            }
        }



    /// <summary>
    /// This and the next three handlers share one pattern. Each hides its own panel, sets timeScale
    /// to 1 and sets both stopsteer flags to true.
    /// </summary>
    public void ObjectiveDialogeOff()
    {
        sound1.playClickSound();
        ObjectiveDialoge.SetActive(false);
        Time.timeScale = 1;
        Rotation.stopsteer = true;
        ExcavatorRotation.stopsteer = true;
    }

    public void StopTrainDialoge()
    {
        sound1.playClickSound();
        stopdialoge.SetActive(false);
        Time.timeScale = 1;
        Rotation.stopsteer = true;
        ExcavatorRotation.stopsteer = true;
    }


    public void LiftFromTrain()
    {
        sound1.playClickSound();
        liftFromtrain.SetActive(false);
        Time.timeScale = 1;
        Rotation.stopsteer = true;
        ExcavatorRotation.stopsteer = true;
    }

    public void LiftFromStation()
    {
        sound1.playClickSound();
        liftFromStation.SetActive(false);
        Time.timeScale = 1;
        Rotation.stopsteer = true;
        ExcavatorRotation.stopsteer = true;
    }

    public void hornclicked()
    {
        Debug.Log("horn sound clicked");
        sound1.hornSound();
    }
    
}
