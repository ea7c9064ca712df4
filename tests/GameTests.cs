/*
 * Plays the example scene as xUnit facts by feeding Program.Run the same typed commands a user
 * would type, then checks ball velocities, positions, trail time, the level shown and whether play
 * has ended. Player is static, so each fact relies on the constructor rebuilding the whole scene
 * before it starts. The helpers read state straight from Player.objects and GameObject.Find.
 * Because of this, a ball copy shows up in Balls() after the original, in the order it was
 * created.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Each test loads the example's scene afresh and plays it with the example's commands.
public class GameTests {
	/// <summary>
	/// Runs one frame after loading so every script's Start has run before a fact sends its first
	/// command.
	/// </summary>
	public GameTests() {
		Player.Load(Program.Build);
		Program.Run("wait 1");
	}

	static void Play(params string[] commands) {
		foreach (string command in commands) Program.Run(command);
	}

	static void ToLevelOne() {
		// Moves the wall out of column 0, fires and waits. At 5 units a second and 0.02 s a frame
		// the ball climbs 0.1 a frame, so 70 frames carry it up past the goal cell at y 6.
		Play("drag 0 3 1 3", "click 9 0", "wait 70");
	}

	static List<GameObject> Balls() {
		return Player.objects.FindAll(o => o.name == "Ball");
	}

	static Vector2 At(string name) {
		return GameObject.Find(name).transform.position;
	}

	static void Moving(GameObject ball, float x, float y) {
		// Compares within 0.001, since velocities are floats.
		Assert.Equal(x, ball.rigidbody2D.velocity.x, 0.001f);
		Assert.Equal(y, ball.rigidbody2D.velocity.y, 0.001f);
	}

	static float Trail(GameObject ball) {
		return ball.transform.Find("Trail").GetComponent<TrailRenderer>().time;
	}

	// The text shows the level, and it is the only one active.
	static void Shows(string level) {
		Assert.Equal(level, GameObject.Find("1 - Text").GetComponent<GUIText>().text);
		// GameObject.Find skips inactive objects, so the level names it still finds must be
		// exactly the one shown.
		Assert.Equal(new[] { level }, Array.FindAll(new[] { "0 - Hit Fire", "1 - Mirror", "2 - Well Done" }, n => GameObject.Find(n) != null));
	}

	[Fact]
	public void LevelsStartAtZeroAndGiveWayToTheNext() {
		Shows("0 - Hit Fire");
		ToLevelOne();
		Shows("1 - Mirror");
	}

	[Fact]
	public void FirePutsBallBackThenLaunchesIt() {
		Play("click 9 0", "wait 30", "click 9 0");
		Assert.Equal(new Vector2(0, 0), At("Ball"));
		Play("wait 2");
		Moving(GameObject.Find("Ball"), 0, 5);
		Assert.Equal(0.5f, Trail(GameObject.Find("Ball")));
	}

	[Fact]
	public void WallStopsBall() {
		Play("click 9 0", "wait 30");
		Moving(GameObject.Find("Ball"), 0, 0);
	}

	[Fact]
	public void StillBallEndsPlayAndGateCopyIsRemoved() {
		Play("click 9 0", "wait 150", "drag 0 3 1 3");
		Assert.Equal(new Vector2(1, 3), At("Wall"));
		Play("click 9 0", "wait 70", "click 9 0", "wait 300");
		Assert.Single(Balls());
		Assert.False(GameObject.Find("2 - Level").GetComponent<Level>().playing);
	}

	[Fact]
	public void MirrorTurnsBallUpToTheRightOnce() {
		ToLevelOne();
		Play("click 9 0", "wait 40");
		Moving(GameObject.Find("Ball"), 5, 0);
	}

	[Fact]
	public void GatewaySendsOneCopyOutOfGate2AndStopsTheBall() {
		ToLevelOne();
		Play("click 9 0", "wait 60");
		Assert.Equal(2, Balls().Count);
		Moving(Balls()[0], 0, 0);
		Moving(Balls()[1], 0, 5);
		Assert.Equal(7, Balls()[1].transform.position.x);
	}

	[Fact]
	public void GoalResetsBallAndOpensNextLevel() {
		ToLevelOne();
		Play("click 9 0", "wait 90");
		// Index 1 is the later-created ball, the copy that came out of the gate.
		Assert.Equal(new Vector2(0, 0), (Vector2)Balls()[1].transform.position);
		Moving(Balls()[1], 0, 0);
		Assert.Equal(-1, Trail(Balls()[1]));
		Shows("2 - Well Done");
		// A goal on the last level leaves it open.
		Player.objects.Find(o => o.name == "Goal").transform.parent = GameObject.Find("2 - Well Done").transform;
		Play("click 9 0", "wait 70");
		Shows("2 - Well Done");
	}

	[Fact]
	public void DraggedPieceLandsOnCellUnderMouse() {
		Play("drag 0 3 2 5");
		Assert.Equal(new Vector2(2, 5), At("Wall"));
	}

	[Fact]
	public void DropOutsideOntoAPieceOrWhilePlayingLeavesPiece() {
		Play("drag 0 3 0 10", "drag 0 3 0 6", "click 9 0", "drag 0 3 1 3");
		Assert.Equal(new Vector2(0, 3), At("Wall"));
	}

	[Fact]
	public void ExitEndsPlayer() {
		Play("click 9 9");
		Assert.True(Player.ended);
	}

	[Fact]
	public void OtherCollidersPassWallGoalMirrorAndGate() {
		GameObject stone = GameObject.Find("Ball");
		stone.name = "Stone";
		Play("click 9 0", "wait 70");
		Moving(stone, 0, 5);
		Shows("0 - Hit Fire");
		GameObject.Find("2 - Level").GetComponent<Level>().SetActiveLevel(1);
		// Starts the renamed stone left of the mirror on row 3, heading right, so it crosses the
		// mirror and the gates.
		stone.transform.position = new Vector2(-1, 3);
		stone.rigidbody2D.velocity = new Vector2(5, 0);
		Play("wait 40");
		Moving(stone, 5, 0);
		Assert.Empty(Balls());
	}
}
