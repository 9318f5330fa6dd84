using UnityEngine;

/// <summary>
/// Plays the game's sounds, from the object "Game play Sound". The scene sets each source and clip:
/// music loops from the start, effects plays one clip at a time, and the machine, drill and cutter
/// sources play while their part works.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public AudioSource music;
	public AudioSource effects;
	public AudioSource machine;
	public AudioSource drill;
	public AudioSource cutter;
	public AudioClip click, horn, gameComp, gameOver;

	void Start ()
	{
		music.Play ();
	}

	void playEffect (AudioClip clip)
	{
		effects.clip = clip;
		effects.Play ();
	}

	public void playClickSound ()
	{
		playEffect (click);
	}

	public void hornSound ()
	{
		playEffect (horn);
	}

	public void playGameCompClip ()
	{
		playEffect (gameComp);
	}

	public void playGameOverClip ()
	{
		playEffect (gameOver);
	}

	public void stopbackgroundmusic ()
	{
		music.Stop ();
	}

	public void playCollision ()
	{
		machine.Play ();
	}

	public void StopCollisionSound ()
	{
		machine.Stop ();
	}

	// DrillScript calls this on every physics step of drilling, and Play restarts a playing sound.
	public void drillSoundPlay ()
	{
		if (!drill.isPlaying) {
			drill.Play ();
		}
	}

	public void drillSoundStop ()
	{
		drill.Stop ();
	}

	public void cutterSoundPlay ()
	{
		cutter.Play ();
	}

	public void cutterSoundStop ()
	{
		cutter.Stop ();
	}
}
