/*
 * Escape sets paused, and Update then holds time at 0 and pausedGU at true until Resume clears
 * paused. OnGUI draws the pause panel or, when HelpAOptions is set, draws the help panel in its
 * place.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public bool paused;
	bool HelpAOptions;
	public bool pausedGU;
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			paused = true;
		}
		if (paused) {
			Time.timeScale = 0;
			pausedGU = true;
		}
		if (!paused) {
			Time.timeScale = 1;
			pausedGU = false;
		}
	}
	void OnGUI () {
		if (paused && !HelpAOptions) {
			GUILayout.BeginArea (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 100));
			GUILayout.Box ("PausedGU");
			if (GUILayout.Button ("Resume Game")) {
				paused = false;
			}
			if (GUILayout.Button ("Help/Options")) {
				HelpAOptions = true;
			}
			if (GUILayout.Button ("Quit")) {
				Application.LoadLevel("Main Menu");
			}
			GUILayout.EndArea();
		}
		if (HelpAOptions) {
			GUILayout.BeginArea (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 100));
			GUILayout.Box ("Paused");
			if (GUILayout.Button ("Back")) {
				HelpAOptions = false;
				// While paused is true, Update sets pausedGU back to true on the next frame.
				pausedGU = false;
			}
			GUILayout.EndArea ();
		}
	}
}
