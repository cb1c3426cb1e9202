using UnityEngine;

public class MouseLook : MonoBehaviour {
	/// <summary>
	/// This is static, so one switch stops every MouseLook. The tests reset it.
	/// </summary>
	public static bool CanLook = true;
	// Update is called once per frame
	void Update () {
		if (CanLook) {
			transform.Rotate (0, Input.GetAxis ("Mouse X"), 0);
		}
	}
}
