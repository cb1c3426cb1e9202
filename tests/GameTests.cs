/*
 * Plays the game end to end by feeding typed lines to Program.Main through Console input and
 * catching Console output. The output is then split into frames, each ending at the "shown:" line
 * that Engine prints last in every frame. The tests then check what each frame printed, along with
 * the static state left behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The game, played through Program.Main from the lines a player types
public class GameTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so these resets run before every test. The statics
	/// they reset carry over between runs and tests.
	/// </summary>
	public GameTests () {
		PlayerInventory.wood = 0;
		Time.timeScale = 1;
		MouseLook.CanLook = true;
	}

	// what each frame shows: [0] before anything is typed, [i] for the i-th line
	static string[] Play (string scene, params string[] lines) {
		// The trailing newline makes sure the last line is read. ReadLine then returns null, which
		// ends Run.
		Console.SetIn (new StringReader (string.Join ("\n", lines) + "\n"));
		var screen = new StringWriter ();
		Console.SetOut (screen);
		Program.Main (new[] { scene });
		// The lazy match cuts the output after each "shown:" line. So frames[0] is the frame
		// before any input, and frames[i] is the frame that follows the i-th line.
		return Regex.Matches (screen.ToString (), @"[\s\S]*?shown: .*\n").Select (m => m.Value).ToArray ();
	}

	// walks to each tree in turn and presses X there
	static string[] Fell (int trees, params string[] then) => Enumerable.Range (1, trees).SelectMany (i => new[] { "goto Tree" + i, "X" }).Concat (then).ToArray ();

	[Fact]
	public void MainMenuPlaysAndQuits () {
		var frames = Play ("Main Menu", "Play Demo", "");
		Assert.Contains ("[Island Survival]\n<Play Demo>\n<Quit>", frames[0]);
		// A scene asked for during frame 1 is built only at the top of the next loop, so the new
		// scene first shows in frames[2].
		Assert.Contains ("shown: Tree1, Tree2, Tree3", frames[2]);
		// Quit stops the loop after frame 1, which leaves only frames 0 and 1.
		Assert.Equal (2, Play ("Main Menu", "Quit", "").Length);
	}

	[Fact]
	public void FelledTreeGivesNoMoreWood () {
		var frames = Play ("Island 1", "goto Tree1", "X", "X");
		Assert.Contains ("[Press X!!]", frames[1]);
		// frames[2] follows the first X, and Tree1 is gone from it. The second X in frame 3 must
		// leave wood at 1.
		Assert.EndsWith ("shown: Tree2, Tree3\n", frames[2]);
		Assert.Equal (1, PlayerInventory.wood);
	}

	[Fact]
	public void HintsShowForTheirTime () {
		// Each "wait" moves Engine's clock by its seconds times Time.timeScale.
		var frames = Play ("Island 1", "goto Tree hint", "wait 4", "wait 1", "goto Make hint", "wait 1.5", "wait 0.5");
		Assert.Contains ("[Go to a tree and press X!!]", frames[2]);
		Assert.DoesNotContain ("[Go to a tree", frames[3]);
		Assert.Contains ("[Go to '!' to see what u can make!!]", frames[5]);
		Assert.DoesNotContain ("[Go to '!'", frames[6]);
	}

	[Fact]
	public void BoatIsMadeFromThreeWood () {
		var frames = Play ("Island 1", "goto !", "Create");
		Assert.Contains ("[Make A boat!!]\n[Need:Wood[0/3]]\n<Create>\n<Exit>", frames[1]);
		Assert.EndsWith ("shown: Tree1, Tree2, Tree3\n", frames[2]);
		Assert.Equal (0, Time.timeScale);
		Assert.False (MouseLook.CanLook);
		frames = Play ("Island 1", Fell (3, "goto !", "Create", "Exit"));
		Assert.EndsWith ("shown: Boat\n", frames[^1]);
		Assert.Equal (0, PlayerInventory.wood);
		Assert.Equal (1, Time.timeScale);
		Assert.True (MouseLook.CanLook);
	}

	[Fact]
	public void OnlyTheBuiltBoatLeavesTheIsland () {
		// The first three lines are frames 1 to 3. Fell's six lines are frames 4 to 9. Then "goto
		// !" is frame 10, Create 11, Exit 12, "goto Boat" 13, Fire1 14 and "" 15.
		var frames = Play ("Island 1", new[] { "goto Boat", "Fire1", "" }.Concat (Fell (3, "goto !", "Create", "Exit", "goto Boat", "Fire1", "")).ToArray ());
		Assert.DoesNotContain ("[Left Click", frames[1]);
		Assert.Contains ("Player at", frames[3]);
		Assert.Contains ("[Left Click to get off this island!!]", frames[13]);
		Assert.Contains ("Going to the main menu in 5 seconds.", frames[15]);
	}

	[Fact]
	public void BrigeIsMadeFromFiveWood () {
		var frames = Play ("Island 2", Fell (5, "goto !", "Create"));
		// Felling five trees takes ten lines, so "goto !" is frame 11.
		Assert.Contains ("[Make A Brige!!]\n[Need:Wood[5/5]]", frames[11]);
		Assert.EndsWith ("shown: Brige\n", frames[^1]);
	}

	[Fact]
	public void DemoCountsDownToTheMainMenu () {
		var frames = Play ("Demo", "wait 1", "wait 1", "wait 1", "wait 1", "wait 1", "");
		for (int i = 0; i <= 5; i++) {
			// Frame i follows i one-second waits, so it should show 5 - i seconds left.
			Assert.Contains ("Going to the main menu in " + (5 - i) + " seconds.", frames[i]);
		}
		Assert.Contains ("[Island Survival]", frames[6]);
	}

	[Fact]
	public void PauseMenuHelpsResumesAndQuits () {
		var frames = Play ("Island 1", "Escape", "Help/Options", "", "Back", "");
		Assert.Contains ("[PausedGU]\n<Resume Game>\n<Help/Options>\n<Quit>", frames[1]);
		Assert.StartsWith ("[Paused]\n<Back>\nPlayer", frames[3]);
		Assert.StartsWith ("[PausedGU]", frames[5]);
		Assert.Equal (0, Time.timeScale);
		Assert.StartsWith ("Player", Play ("Island 1", "Escape", "Resume Game", "")[3]);
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("[Island Survival]", Play ("Island 1", "Escape", "Quit", "")[3]);
	}

	[Fact]
	public void MouseTurnsThePlayerButNotAtAMakePanel () {
		// The mouse lines turn the player by 10 and then by -4, giving 6. After "goto !", the
		// final "mouse 10" must leave the angle at 6.
		var frames = Play ("Island 1", "mouse 10", "mouse -4", "goto !", "mouse 10");
		Assert.Contains ("turned 10", frames[1]);
		Assert.Contains ("turned 6", frames[4]);
	}
}
