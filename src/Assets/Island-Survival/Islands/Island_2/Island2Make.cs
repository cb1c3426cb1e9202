/*
 * Uses the same crafting flow as the boat panel, but for the Brige object. Entering the trigger
 * pauses time and mouse look, Create spends 5 wood to show Brige, and Exit restores both.
 */
using UnityEngine;

public class Island2Make : MonoBehaviour {
	bool show;
	public GameObject Brige;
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
			GUILayout.Box ("Make A Brige!!");
			GUILayout.Box ("Need:Wood[" + PlayerInventory.wood + "/5]");
			if (GUILayout.Button ("Create")) {
				// With fewer than 5 wood, pressing Create does nothing.
				if (PlayerInventory.wood >= 5) {
					Brige.GetComponent<Renderer>().enabled = true;
					PlayerInventory.wood -= 5;
				}
			}
			if (GUILayout.Button ("Exit")) {
				Time.timeScale = 1;
				MouseLook.CanLook = true;
				show = false;
			}
			GUILayout.EndArea();
		}
	}
}
