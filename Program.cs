/*
 * Builds each scene as a lambda stored in Engine.scenes under its name, then hands control to
 * Engine.Run, which builds a scene only when it is first played or loaded. Island places what both
 * islands share: the Player, the Pause object and a row of numbered trees. Each island lambda then
 * adds its own objects, passing the hidden Boat or Brige object into the component that is built
 * with it.
 */
using UnityEngine;
using UnityEngine.UI;

// The start: lays out the scenes as the game's scene files would hold them, then plays them from typed lines
public class Program {
	// Player, Pause and the trees, which both islands hold
	static void Island (int trees) {
		// The "Player" tag is how Engine finds this object, both to move it on "goto" and to print
		// its position every frame.
		new GameObject ("Player", Vector3.Zero, new PlayerInventory (), new MouseLook ()) { tag = "Player" };
		new GameObject ("Pause", Vector3.Zero, new PauseMenu ());
		for (int i = 1; i <= trees; i++) {
			// Trees stand five units apart on x, so Island (3) gives Tree1, Tree2 and Tree3 at x =
			// 5, 10 and 15.
			new GameObject ("Tree" + i, new Vector3 (5 * i, 0, 0), new Renderer (), new Collider (), new treeScript ());
		}
	}
	public static void Main (string[] args) {
		Engine.scenes = new () {
			["Main Menu"] = () => new GameObject ("Menu", Vector3.Zero, new MainMenu ()),
			["Island 1"] = () => {
				Island (3);
				new GameObject ("Tree hint", new Vector3 (0, 0, 5), new Collider (), new Island1 { question1 = true });
				new GameObject ("Make hint", new Vector3 (0, 0, 10), new Collider (), new Island1 { make1 = true, myStyle = new GUIStyle () });
				// The renderer starts disabled, so Boat is left out of the "shown" list until
				// something enables it.
				var boat = new GameObject ("Boat", new Vector3 (0, 0, -10), new Renderer { enabled = false }, new Collider (), new BoatOnIsland1 ());
				new GameObject ("!", new Vector3 (0, 0, -5), new Collider (), new Island1Make { boat = boat });
			},
			["Island 2"] = () => {
				Island (5);
				var bridge = new GameObject ("Brige", new Vector3 (0, 0, -10), new Renderer { enabled = false }, new Collider ());
				new GameObject ("!", new Vector3 (0, 0, -5), new Collider (), new Island2Make { Brige = bridge });
			},
			["Demo"] = () => new GameObject ("Text", Vector3.Zero, new Text (), new DemoMenu ()),
		};
		// With no argument, play starts at "Main Menu".
		Engine.Run (args.Length > 0 ? args[0] : "Main Menu");
	}
}
