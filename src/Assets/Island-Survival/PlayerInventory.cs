using UnityEngine;

public class PlayerInventory : MonoBehaviour {
	/// <summary>
	/// Static, so one count is shared by all instances and kept across scene loads; the make panels
	/// read and spend it.
	/// </summary>
	public static int wood;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
