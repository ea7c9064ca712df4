using UnityEngine;
using Xunit;

// Each test loads the example's scene afresh and plays it with the example's commands.
public class GameTests {
	public GameTests() {
		Player.Load(Program.Build);
		Program.Run("wait 1");
	}

	static string Text() {
		return GameObject.Find("1 - Text").GetComponent<GUIText>().text;
	}

	[Fact]
	public void LevelsStartAtLevelZero() {
		Assert.Equal("0 - Hit Fire", Text());
		Assert.NotNull(GameObject.Find("0 - Hit Fire"));
		Assert.Null(GameObject.Find("1 - Mirror"));
		Assert.Null(GameObject.Find("2 - Well Done"));
	}
}
