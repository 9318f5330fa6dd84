/*
 * Handles the vehicle selection screen's buttons. Choosing a bike saves it under the "bike" key
 * and loads scene 2, and back loads scene 0. Next and previous play the stage animation, set the
 * static nextclick or prevclick flag and cycle the static count. The flags tell other scripts
 * which way was pressed, and the UnClicked methods clear them.
 */
using UnityEngine;

public class TruckSelection : MonoBehaviour {

 public static   bool nextclick = false;
  public static   bool prevclick = false;
    private bool click= false;

    public Vector3 startpos;
    public Vector3 endPos;
    public float speed;
    float step;
    public GameObject stage;
    public static int count = 0;

	// Use this for initialization
	void Start () {
        stage.animation.Play("UpAnim");
        
        // These assignments replace whatever start and end positions were set in the inspector.
        startpos = new Vector3(62.07f,-34.1f, 173.23f);
        endPos = new Vector3(62.07f,-30.2f, 173.23f);

	}

    // Update is called once per frame
    void Update()
    {
    }

    public void Bike1Clicked()
    {
        PlayerPrefs.SetInt("bike", 1);
        
        Application.LoadLevel(2);

    }

    public void Bike2Clicked()
    {
        PlayerPrefs.SetInt("bike", 2);
        Application.LoadLevel(2);
    }
    public void BackbtnClicked()
    {
        GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
        Application.LoadLevel(0);
    }
    public void nextClicked()
    {
        GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
        
        stage.transform.animation.Play();
        nextclick = true;
        prevclick = false;
        // Count cycles through 0, 1 and 2, so a next click at 2 wraps back to 0.
        count++;
        if (count == 3)
        {
            count = 0;
        }
    }

    public void nextUnClicked()
    {
        nextclick = false;
    }

    public void prevUnClicked()
    {
        prevclick = false;
    }

    public void prevClicked()
    {

        GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
        stage.transform.animation.Play();
        prevclick = true;
        nextclick = false;
        // After a prev click count stays in 0..2 as after next, e.g. 0 goes to 2.
        count--;
        if (count < 0)
        {
            count = 2;
        }
        
    }

    public void play()
    {
        GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
      
          Application.LoadLevel(2);
        
        
    }


}
