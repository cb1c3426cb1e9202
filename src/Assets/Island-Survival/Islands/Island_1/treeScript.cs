/*
 * Makes a tree that can be chopped once. Within 2 units it shows a prompt, and X hides the tree,
 * which also turns off its collider, and adds one wood to the shared inventory.
 */
using UnityEngine;

public class treeScript : MonoBehaviour {
	bool show;
	Transform tree;
	Transform player;
	float dist;
	// Use this for initialization
	void Start () {
		tree = gameObject.transform;
		player = GameObject.FindWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance (player.position, tree.position);
		if (GetComponent<Renderer> ().enabled == false) {
			GetComponent<Collider>().enabled = false;
		}
		if (dist <= 2) {
			show = true;
			// The renderer check stops a chopped tree from giving wood twice.
			if (Input.GetKeyDown (KeyCode.X) && GetComponent<Renderer>().enabled) {
				GetComponent<Renderer>().enabled = false;
				PlayerInventory.wood += 1;
			}
		}
		if (dist > 2) {
			show =false;
		}
	}
	void OnGUI() {
		if (show) {
			if (GetComponent<Renderer>().enabled) {
				GUI.Box (new Rect (Screen.width / 2 - 300, Screen.height / 2 + 200, 600, 30), "Press X!!");
			}
		}
	}
}
