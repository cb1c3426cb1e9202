/*
 * Lets the player leave the island by a boat that stays hidden until its renderer is enabled. Each
 * frame it matches the collider to the renderer and, within 2 units of the player, shows a prompt
 * and loads the Demo scene on Fire1.
 */
using UnityEngine;

public class BoatOnIsland1 : MonoBehaviour {
	bool show;
	Transform boat;
	Transform player;
	float dist;
	// Use this for initialization
	void Start () {
		boat = gameObject.transform;
		player = GameObject.FindWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance (player.position, boat.position);

		// A hidden boat has no collider, so it takes no part in collisions until it is shown.
		if (GetComponent<Renderer> ().enabled == false) {
			GetComponent<Collider>().enabled = false;
		}

		if (GetComponent<Renderer> ().enabled == true) {
			GetComponent<Collider>().enabled = true;
		}

		if (dist <= 2) {
			show = true;
			if (Input.GetButtonDown ("Fire1") && GetComponent<Renderer>().enabled) {
				Application.LoadLevel("Demo");
			}
		}
		if (dist > 2) {
			show =false;
		}
	}

	void OnGUI() {
		if (show) {
			if (GetComponent<Renderer>().enabled) {
				GUI.Box (new Rect (Screen.width / 2 - 300, Screen.height / 2 + 200, 600, 30), "Left Click to get off this island!!");
			}
		}
	}
}
