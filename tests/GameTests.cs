using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class GameTests {

	static GameObject Spawn (string name) {
		Engine.Register("Test", () => {});
		Engine.Load("Test");
		Time.timeScale = 1f;
		GameObject o = new GameObject(name);
		o.AddComponent<Collider>();
		return o;
	}

	[Fact]
	public void PickupTurnsByFrameTimeAndStopsWhenPaused () {
		Transform pickup = Spawn("pickup").AddComponent<PickUpRotator>().transform;
		for (int i = 0; i < 10; i++)
			Engine.Frame();
		Assert.Equal("(3, 6, 9)", pickup.eulerAngles.ToString());
		Time.timeScale = 0f;
		Engine.Frame();
		Assert.Equal("(3, 6, 9)", pickup.eulerAngles.ToString());
	}

	[Fact]
	public void BirdPlaysItsClipAtItsColliderEveryFrame () {
		GameObject bird = Spawn("bird");
		bird.AddComponent<PlayBirdClip1>().clip = new AudioClip { name = "bird" };
		bird.transform.position = new Vector3(1, 2, 3);
		Engine.log.Clear();
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(new[] { "play bird at (1, 2, 3)", "play bird at (1, 2, 3)" }, Engine.log);
	}
}
