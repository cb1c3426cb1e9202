/*
 * Counts down from 5 to 0 on a Text label, one second per step, and then loads the Main Menu
 * scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class DemoMenu : MonoBehaviour {

	public Text txt;
	public int x = 5;
	// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text>();
		txt.text = "Going to the main menu in 5 seconds.";
		StartCoroutine (CountDown ());
	}
	
	void LeaveOrCountDown () {
		if (x == 0) {
			Application.LoadLevel("Main Menu");
		} else
			StartCoroutine (CountDown ());
	}
	IEnumerator CountDown () {
		yield return new WaitForSeconds(1);
		x -= 1;
		txt.text = "Going to the main menu in " + x + " seconds.";
		// Each step starts the next coroutine until x reaches 0.
		LeaveOrCountDown();
	}
}
