using UnityEngine;

/// <summary>
/// state is 0 while playing, 1 for the pause menu and 2 for the "back to the menu?" question;
/// each frame only the menu of the current state is active.
/// </summary>
public class PauseScrip : MonoBehaviour {
	public int state;
	public GameObject pauseMenu;
	public GameObject askMenu;
	
	// Update is called once per frame
	void Update () {
		pauseMenu.SetActive(state == 1);
		askMenu.SetActive(state == 2);
	}
}
