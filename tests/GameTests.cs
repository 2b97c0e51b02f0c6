using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class GameTests {

	// Loads a scene as the example registers it and runs its first frame.
	static void Play (string scene) {
		// Registering again only overwrites the same dictionary entries, so every test can call
		// this.
		Program.RegisterScenes();
		// A test that ends with the pause menu open would leave time stopped, and the next test's
		// frames would then advance nothing.
		Time.timeScale = 1f;
		Engine.Load(scene);
		// Cleared after the load, so log assertions never see the "load" line for the scene being
		// played.
		Engine.log.Clear();
		Engine.Frame();
	}

	static void Click (float x, float y) {
		Engine.Frame(KeyCode.None, new Vector3(x, y, 0));
	}

	// What played, loaded or quit, less the bird that sings in "Main".
	static string[] Events () {
		return Engine.log.FindAll(line => !line.StartsWith("play bird")).ToArray();
	}

	static Control Drawn (string text) {
		return GUI.controls.Find(c => c.text == text);
	}

	[Fact]
	public void PickupTurnsByFrameTimeAndStopsWhenPaused () {
		Play("Main");
		for (int i = 1; i < 10; i++)
			Engine.Frame();
		// Ten frames in all, one in Play and nine here, at 0.02 s each make 0.2 s of scaled time.
		Assert.Equal("(3, 6, 9)", Program.pickup.eulerAngles.ToString());
		Engine.Frame(KeyCode.Escape);
		Engine.Frame();
		// With timeScale at 0, deltaTime is 0 × 0.02, so further frames add nothing to the
		// rotation.
		Assert.Equal("(3, 6, 9)", Program.pickup.eulerAngles.ToString());
	}

	[Fact]
	public void BirdPlaysItsClipAtItsColliderAgainOnceItHasEnded () {
		Play("Main");
		for (int i = 1; i < 40; i++)
			Engine.Frame();
		// Forty frames make 0.8 s, shorter than the bird clip's 1 s length set in Program, so only
		// the first play is logged.
		Assert.Equal(new[] { "play bird at (4, 2, 7)" }, Engine.log);
		for (int i = 0; i < 20; i++)
			Engine.Frame();
		// Twenty more frames bring the total to 1.2 s, past the clip's end, so the clip plays a
		// second time.
		Assert.Equal(new[] { "play bird at (4, 2, 7)", "play bird at (4, 2, 7)" }, Engine.log);
	}

	[Fact]
	public void MainMenuButtonsLoadQuitAndGreyOut () {
		Play("Start Menu");
		Click(100, 300);
		Engine.Frame();
		Assert.False(Drawn("creditsbutton").enabled);
		Click(650, 480);
		// These controls come from the clicked frame, which drew the menu before the scene load at
		// the end of that frame.
		Assert.False(Drawn("creditsbutton").enabled || Drawn("exitbutton").enabled);
		Assert.Equal(new[] { "load Main" }, Engine.log);
		Play("Start Menu");
		Click(100, 400);
		Assert.Equal(new[] { "quit" }, Engine.log);
	}

	[Fact]
	public void PauseMenuShowsHidesAndLeaves () {
		Play("Main");
		Engine.Frame(KeyCode.Escape);
		Assert.NotNull(Drawn("Notebook Inventory"));
		Assert.Equal(0f, Time.timeScale);
		Engine.Frame(KeyCode.Escape);
		Assert.Null(Drawn("Notebook Inventory"));
		Assert.Equal(1f, Time.timeScale);
		Engine.Frame(KeyCode.Escape);
		Click(690, 80);
		Engine.Frame();
		Assert.Null(Drawn("Notebook Inventory"));
		Assert.Equal(1f, Time.timeScale);
		Engine.Frame(KeyCode.Escape);
		Click(680, 515);
		Click(130, 515);
		// Events drops the bird's lines, whose timing would otherwise make the expected list
		// depend on frame counts.
		Assert.Equal(new[] { "quit", "load Start Menu" }, Events());
		Click(650, 480);
		Engine.Frame();
		// Rotation shows time running again after the pause menu was left for the start menu and
		// Main was loaded afresh.
		Assert.NotEqual("(0, 0, 0)", Program.pickup.eulerAngles.ToString());
	}

	[Fact]
	public void CollectedNoteOpensAndLocksThePauseMenuUntilClosed () {
		Play("Main");
		Program.player.notes[0] = true;
		Engine.Frame(KeyCode.Escape);
		Assert.Equal(new[] { "note01", "note00" }, new[] { GUI.controls[4].text, GUI.controls[5].text });
		Click(270, 200);
		Engine.Frame();
		Assert.Null(Drawn("Note"));
		Click(150, 200);
		Engine.Frame();
		Assert.NotNull(Drawn("Note"));
		Assert.Equal("note01", GUI.controls.Find(c => c.kind == "Label").text);
		Engine.Frame(KeyCode.Escape);
		Click(680, 515);
		Assert.NotNull(Drawn("Notebook Inventory"));
		Assert.Empty(Events());
		Click(520, 98);
		Engine.Frame();
		Assert.Null(Drawn("Note"));
		Engine.Frame(KeyCode.Escape);
		Assert.Null(Drawn("Notebook Inventory"));
	}

	[Fact]
	public void ScientistSpeaksWhenThePlayerEntersHisTrigger () {
		Play("Main");
		Engine.Trigger("scientist", Program.player.collider);
		Assert.Equal(new[] { "play scientist0" }, Events());
	}
}
