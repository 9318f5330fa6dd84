using UnityEngine;

/// <summary>
/// The menu's level buttons. Level 1 is always open, and each level unlocked by a completion opens
/// the next one.
/// </summary>
public class MainMenuScript : MonoBehaviour
{
	public void LevelClicked (int level)
	{
		if (level <= PlayerPrefs.GetInt ("UnLockedLevels") + 1) {
			PlayerPrefs.SetInt ("LevelNo", level);
			Application.LoadLevel (1);
		}
	}
}
