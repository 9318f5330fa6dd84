/*
 * Shows the end-of-level panels for a completed, failed or timed-out level. Each of the three end
 * methods stops the background music and clears the static stopsteer flags on Rotation and
 * ExcavatorRotation. Each also moves the timer display and reads minutes and seconds from the
 * Timer. It then hands a score to setScore, which writes the score text and freezes the game with
 * Time.timeScale 0. Start must run first, since it finds the SoundManager and Timer by scene
 * object name. A completed level also advances the PlayerPrefs keys "UnLockedLevels" and
 * "LevelNo", which GameController reads when the player restarts or goes on.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCompleteScript : MonoBehaviour
{
    public GameObject levelcomp;
    public GameObject levelfail;
    public GameObject timeup;
    public GameObject warning;
    public GameObject NextBtn;
    /// <summary>
    /// Found in Start on the object named "TimerEmptyObject". Each end method reads its sec, cast
    /// down to a whole number, and its min.
    /// </summary>
    private Timer time;
    public GameObject timer;
    public GameObject score;
    private int points;
    private int seconds;
    private int minutes;
    public SoundManager sound1;
	// Use this for initialization
	void Start ()
	{
        sound1 = GameObject.Find("Game play Sound").GetComponent<SoundManager>();
        time = GameObject.Find("TimerEmptyObject").GetComponent<Timer>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The parameter hides the field of the same name. The number becomes text by concatenating it
    /// with an empty string. Every end path calls this, so the game stays frozen until some handler
    /// puts timeScale back to 1.
    /// </summary>
    private void setScore(int points)
    {
        score.SetActive(true);
        score.GetComponent<Text>().text = points + string.Empty;
        Time.timeScale = 0f;
    }


    public void LevelComp()
    {
        sound1.stopbackgroundmusic();
        MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
        Debug.Log("level comp");
        // GameController's resume and dialog-closing handlers set these static flags back to true.
        Rotation.stopsteer = false;
        ExcavatorRotation.stopsteer = false;
        levelcomp.SetActive(true);
        // All three end panels put the timer display at this same fixed position.
        timer.GetComponent<RectTransform>().localPosition = new Vector3(375, -47, 0);
        seconds = (int)time.sec;
        minutes = time.min;
        // With t = minutes*60 + seconds, score = 3t + (180 - t). For 1:30, t = 90 and the score is
        // 270 + 90 = 360.
        points = ((minutes*60)+(seconds)) * 3 + (180 - ((minutes * 60) + (seconds)));
        // Unlocks the next level only when the level played is the furthest one reached, so a
        // replay unlocks nothing.
        if (PlayerPrefs.GetInt("UnLockedLevels") < LevelManager.levelnumber)
        {
            PlayerPrefs.SetInt("UnLockedLevels", PlayerPrefs.GetInt("UnLockedLevels") + 1);
        }
        setScore(points);
        // On level 10 the next button is hidden. The block below still runs, because its test is
        // <= 10, so LevelNo is stored as 11.
        if (PlayerPrefs.GetInt("LevelNo") == 10)
        {
            NextBtn.SetActive(false);
        }
        Debug.Log("playerpref value in gamecomplete : " + PlayerPrefs.GetInt("LevelNo"));
        // RestartbtnClicked in GameController lowers LevelNo by one when it no longer matches
        // LevelManager.levelnumber, so a restart after this step goes back to the level just
        // played.
        if (PlayerPrefs.GetInt("LevelNo") <= 10)
        {
            int next = PlayerPrefs.GetInt("LevelNo") + 1;
            Debug.Log("leve; num : " + next);
            PlayerPrefs.SetInt("LevelNo", next);
        }
        sound1.playGameCompClip();
    }

    /// <summary>
    /// Same steps as LevelComp, but the stored score is always 0 and no level data is changed.
    /// </summary>
    public void LevelFail()
    {
        MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
        sound1.stopbackgroundmusic();
        Debug.Log("secnd : " + (int)time.sec);
        Debug.Log("Mint : " + time.min);
        seconds = (int)time.sec;
        minutes = time.min;
        Debug.Log("level fail");
        Rotation.stopsteer = false;
        ExcavatorRotation.stopsteer = false;
        levelfail.SetActive(true);
        timer.GetComponent<RectTransform>().localPosition = new Vector3(375, -47, 0);
        points = 0;
        setScore(points);
        sound1.playGameOverClip();
    }

    /// <summary>
    /// Same as LevelFail but without the interstitial ad. The music is stopped here after the score
    /// is set, not before.
    /// </summary>
    public void TimeUp()
    {
        Debug.Log("secnd : " + (int)time.sec);
        Debug.Log("Mint : " + time.min);
        seconds = (int)time.sec;
        minutes = time.min;
        Debug.Log("time up");
        Rotation.stopsteer = false;
        ExcavatorRotation.stopsteer = false;
        timeup.SetActive(true);
        timer.GetComponent<RectTransform>().localPosition = new Vector3(375, -47, 0);
        points = 0;
        setScore(points);
        sound1.stopbackgroundmusic();
        sound1.playGameOverClip();
    }

    /// <summary>
    /// In this class, this is the only method that sets timeScale back to 1.
    /// </summary>
    public void warningdialoge()
    {
        sound1.playClickSound();
        warning.SetActive(false);
        Time.timeScale = 1;
    }
}
