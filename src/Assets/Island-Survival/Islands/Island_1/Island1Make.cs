/*
 * Runs the crafting panel for the boat. Entering the trigger opens it and freezes time and mouse
 * look, Create trades 3 wood for showing the boat, and Exit resumes play.
 */
using UnityEngine;

public class Island1Make : MonoBehaviour {
	bool show;
	public GameObject boat;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter () {
		show = true;
	}
	// Update is called once per frame
	void Update () {
		if (show == true) {
			Time.timeScale = 0;
			MouseLook.CanLook = false;
		}
	}
	void OnGUI () {
		if (show == true) {
			GUILayout.BeginArea (new Rect (200, 100, 500, 500));
			GUILayout.Box ("Make A boat!!");
			GUILayout.Box ("Need:Wood[" + PlayerInventory.wood + "/3]");
			if (GUILayout.Button ("Create")) {
				if (PlayerInventory.wood >= 3) {
					boat.GetComponent<Renderer>().enabled = true;
					PlayerInventory.wood -= 3;
				}
			}
			if (GUILayout.Button ("Exit")) {
				Time.timeScale = 1;
				MouseLook.CanLook = true;
				// Clearing show is needed, because otherwise Update would freeze time again on the
				// next frame.
				show = false;
			}
			GUILayout.EndArea();
		}
	}
}
