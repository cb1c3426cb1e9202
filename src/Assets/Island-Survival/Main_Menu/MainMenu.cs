/*
 * Draws the title menu, where Play Demo loads the Island 1 scene and Quit exits the game. It also
 * draws a save-loading panel whose Back button switches to the menu.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public bool loading;
	public bool menu;
	// Use this for initialization
	void Start () {
		loading = false;
		menu = true;
	}
	/// <summary>
	/// When called from the Back button, loading is true and menu is false, so only the second
	/// branch runs and the menu comes back.
	/// </summary>
	void SwitchGUI () {
		if (menu) {
			loading = true;
			menu = false;
		}
		if (loading) {
			menu = true;
			loading = false;
		}
		if (loading == true && menu == false) {
			menu = true;
		}

	}
	void OnGUI () {
		if (menu) {
			GUILayout.BeginArea (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 100));
			GUILayout.Box ("Island Survival");
			if (GUILayout.Button ("Play Demo")) {
				Application.LoadLevel("Island 1");
			}
			if (GUILayout.Button ("Quit")) {
				Application.Quit();
			}
			GUILayout.EndArea ();
		}
		if (loading) {
			GUILayout.BeginArea (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 200, 200, 100));
			GUILayout.Box ("Load Game Save");
			if (GUILayout.Button ("Back")) {
				SwitchGUI();
			}
			GUILayout.EndArea ();
		}
	}
}
