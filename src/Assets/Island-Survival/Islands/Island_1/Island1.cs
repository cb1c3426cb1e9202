/*
 * Shows a one-time hint when something enters this trigger. question1 picks the tree hint and
 * make1 picks the crafting hint; Hide then clears the hint and destroys this object after 5 or 2
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class Island1 : MonoBehaviour {
	bool show;
	public bool question1;
	public bool make1;
	public GUIStyle myStyle;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collider that enters counts, because this handler takes no argument and checks nothing.
	/// </summary>
	void OnTriggerEnter () {
		show = true;
	}
	void OnGUI () {
		if (question1 == true && show == true) {
			GUI.Box (new Rect (Screen.width / 2 - 300, Screen.height / 2 + 200, 600, 30), "Go to a tree and press X!!");
			StartCoroutine (Hide ());
		}
		if (make1 == true && show == true) {
			GUI.Box (new Rect (Screen.width / 2 - 300, Screen.height / 2 + 200, 600, 30), "Go to '!' to see what u can make!!",myStyle);
			StartCoroutine (Hide ());
		}
	}
	IEnumerator Hide () {
		if (question1 == true) {
			yield return new WaitForSeconds(5);
			show = false;
			Destroy (gameObject);
		}
		if (make1 == true) {
			yield return new WaitForSeconds(2);
			show = false;
			Destroy (gameObject);
		}
	}
}
