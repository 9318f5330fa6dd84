using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's countdown, on "TimerEmptyObject". It starts at 3:00 and counts in scaled time, so it
/// halts while the game is paused or an end screen shows. At 0:00 it calls TimeUp once.
/// </summary>
public class Timer : MonoBehaviour
{
	public Text timertext;
	public GameCompleteScript gamecond;
	public int min = 3;
	public float sec = 0;
	bool over;

	void Update ()
	{
		if (over) {
			return;
		}
		sec -= Time.deltaTime;
		if (sec < 0 && min > 0) {
			min--;
			sec += 60;
		} else if (sec < 0) {
			sec = 0;
			over = true;
		}
		timertext.text = min + ":" + ((int)sec).ToString ("00");
		if (over) {
			gamecond.TimeUp ();
		}
	}
}
