using UnityEngine;
using Xunit;

// Each test loads the example's scene afresh and plays it with the example's commands.
public class GameTests {
	public GameTests() {
		Player.Load(Program.Build);
		Program.Run("wait 1");
	}

	static void Play(params string[] commands) {
		foreach (string command in commands) Program.Run(command);
	}

	static string Text() {
		return GameObject.Find("1 - Text").GetComponent<GUIText>().text;
	}

	static Vector2 At(string name) {
		return GameObject.Find(name).transform.position;
	}

	[Fact]
	public void LevelsStartAtLevelZero() {
		Assert.Equal("0 - Hit Fire", Text());
		Assert.NotNull(GameObject.Find("0 - Hit Fire"));
		Assert.Null(GameObject.Find("1 - Mirror"));
		Assert.Null(GameObject.Find("2 - Well Done"));
	}

	[Fact]
	public void StillBallEndsPlayAndGateCopyIsRemoved() {
		Play("click 9 0", "wait 150", "drag 0 3 1 3");
		Assert.Equal(new Vector2(1, 3), At("Wall"));
		Play("click 9 0", "wait 70", "click 9 0", "wait 300");
		Assert.Single(Player.objects.FindAll(o => o.name == "Ball"));
		Assert.False(GameObject.Find("2 - Level").GetComponent<Level>().playing);
	}
}
