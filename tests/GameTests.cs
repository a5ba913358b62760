/*
 * Each test builds a fresh Scene through Play, which hands Scene.Run one line of input per frame
 * string. It may step further frames with Frame and then checks the scene's string form, s + "",
 * against expected text or a regex.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// The frames are joined with newlines, so each argument becomes one line of the reader that
	/// Scene.Run consumes in order. An empty string gives a line with no input.
	/// </summary>
	static Scene Play (params string[] frames) {
		Scene s = new Scene ();
		Scene.Run (s, new System.IO.StringReader (string.Join ("\n", frames)));
		return s;
	}

	[Fact]
	public void RunAndTurn () {
		Scene s = Play ("RightArrow");
		Assert.StartsWith ("player (0.099999994, 0, 0) scale 1 velocity (5, 0, 0) vspeed 0 speed 1 ", s + "");
		s.Frame ("LeftArrow");
		Assert.Contains ("scale -1 ", s + "");
		s.Frame ("RightArrow");
		Assert.Contains ("scale 1 ", s + "");
	}

	[Fact]
	public void JumpAndCrouch () {
		Scene s = Play ("UpArrow DownArrow", "UpArrow", "", "UpArrow");
		Assert.Contains ("(0, 28, 0) vspeed 14 speed 0 camera", s + "");
		s.Frame ("DownArrow");
		Assert.Contains ("isCrouch 1", s + "");
	}

	[Fact]
	public void Reset () {
		Assert.Matches ("^player \\(0, -1, 0\\).* ball \\(3, 4, 0\\)", Play ("RightArrow", "Ball>Portal0", "Space") + "");
	}

	[Fact]
	public void CameraFollows () {
		Scene s = Play ("RightArrow", "UpArrow", "");
		Assert.Equal (s.player.transform.position + new Vector3 (0, 0, -10), s.cam.transform.position);
	}

	[Fact]
	public void Goal () {
		Scene s = Play ("Ball>Goal", "Player>Goal");
		// The goal sign must still show after 197 further empty frames and be gone one frame
		// later, so a change in the sign's timing breaks this test at either end.
		for (int i = 0; i < 197; i++) s.Frame ("");
		Assert.EndsWith ("Score:1 sign True panel False sounds 1", s + "");
		s.Frame ("");
		Assert.Contains ("sign False", s + "");
	}

	[Fact]
	public void Portal () {
		Scene s = Play ("Player>Portal1");
		Assert.Contains ("ball (0, 2, 0)", s + "");
		s.Frame ("Ball>Portal0");
		// Ball placement after entering Portal0 varies between runs, so the regex accepts any of
		// the six x positions at height 5 rather than one fixed value.
		Assert.Matches ("ball \\((-8|-5|-2|1|4|7), 5, 0\\)", s + "");
	}

	[Fact]
	public void Pause () {
		Scene s = Play ("panelVisible");
		Assert.True (s.panel.activeSelf);
		s.Frame ("panelVisible");
		Assert.False (s.panel.activeSelf);
	}

	[Fact]
	public void Exit () {
		// Exit is pressed before panelVisible, and the panel must end inactive.
		Assert.False (Play ("ExitbuttonOnclick", "panelVisible").panel.activeSelf);
	}
}
