// The program's start: builds the game's scene from its scripts and plays it from typed commands (see README).
using System;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Builds the scene and runs one frame, so Start has run before the first command. It then
	/// reads commands until input ends or a script quits.
	/// </summary>
	static void Main() {
		Player.Load(Build);
		Player.Frame();
		string line;
		while (!Player.ended && (line = Console.ReadLine()) != null) Run(line);
		if (Player.ended) Console.WriteLine("quit");
	}

	/// <summary>
	/// Lays the scene out in world cells. The camera sits at the origin, so cell (x, y) is screen
	/// point (100x, 100y). Level 0 puts a draggable wall at (0,3) under a goal at (0,6). Level 1
	/// has a draggable mirror at (0,3) and two gates, and its goal is at (7,8). The launcher is at
	/// (9,0) and the exit at (9,9), both clickable.
	/// </summary>
	public static void Build() {
		Place("Camera").AddComponent<Camera>();
		Place("1 - Text").AddComponent<GUIText>();
		Transform levels = Place("2 - Level").AddComponent<Level>().transform;
		Transform level = Place("0 - Hit Fire", levels).transform;
		Piece(Trigger("Wall", level, 0, 3)).AddComponent<Wall>();
		Trigger("Hole", Place("Goal", level, 0, 6).transform, 0, 6).AddComponent<Goal>();
		level = Place("1 - Mirror", levels).transform;
		Transform mirror = Piece(Place("Mirror", level, 0, 3)).transform;
		mirror.eulerAngles.z = 45;
		mirror.gameObject.AddComponent<BoxCollider2D>();
		// Layer 2 keeps the mirror's trigger entries out of Physics2D.Raycast, so a click on (0,3)
		// picks the mirror's own box and can drag it.
		Trigger("Entry1", mirror, 0, 3).AddComponent<Mirror>().gameObject.layer = 2;
		Trigger("Entry2", mirror, 0, 3).AddComponent<Mirror>().gameObject.layer = 2;
		Transform gate = Place("Gate1", level, 3, 3).transform;
		Trigger("Entry1", gate, 3, 3).AddComponent<Gateway>();
		Trigger("Entry2", gate, 4, 3).AddComponent<Gateway>();
		gate = Place("Gate2", level, 7, 4).transform;
		Trigger("Entry1", gate, 7, 4).AddComponent<Gateway>();
		Trigger("Entry2", gate, 7, 5).AddComponent<Gateway>().transform.eulerAngles.z = 90;
		Trigger("Hole", Place("Goal", level, 7, 8).transform, 7, 8).AddComponent<Goal>();
		Place("2 - Well Done", levels);
		GameObject ball = Place("Ball");
		ball.AddComponent<Ball>();
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
		Place("Trail", ball.transform).AddComponent<TrailRenderer>();
		Place("Launcher", null, 9, 0).AddComponent<Launch>().gameObject.AddComponent<BoxCollider2D>();
		Place("Exit", null, 9, 9).AddComponent<Exit>().gameObject.AddComponent<BoxCollider2D>();
	}

	static GameObject Place(string name, Transform parent = null, float x = 0, float y = 0) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.position = new Vector2(x, y);
		return o;
	}

	/// <summary>
	/// Same as Place, but the box collider is a trigger. The frame's physics step sends enter and
	/// exit messages only to triggers.
	/// </summary>
	static GameObject Trigger(string name, Transform parent, float x, float y) {
		GameObject o = Place(name, parent, x, y);
		o.AddComponent<BoxCollider2D>().isTrigger = true;
		return o;
	}

	/// <summary>
	/// Piece is the thing a player can drag. It also gets a Renderer, because copies of renderers
	/// get their own material.
	/// </summary>
	static GameObject Piece(GameObject o) {
		o.AddComponent<DragandDrop>();
		o.AddComponent<Renderer>();
		return o;
	}

	/// <summary>
	/// Commands are "wait n" for n frames, "click x y", and "drag x y x2 y2", where x and y are
	/// cells. For example, "drag 0 3 1 3" presses at screen (0,300), which is world (0,3) on the
	/// wall, moves to (100,300), then releases. Any first word other than wait acts as a click.
	/// </summary>
	public static void Run(string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int[] cell = Array.ConvertAll(word[1..], int.Parse);
		if (word[0] == "wait") {
			for (int i = 0; i < cell[0]; i++) Player.Frame();
		}
		else {
			Player.Press(new Vector2(cell[0] * 100, cell[1] * 100));
			if (word[0] == "drag") Player.Move(new Vector2(cell[2] * 100, cell[3] * 100));
			Player.Release();
		}
		Console.WriteLine("text: " + GameObject.Find("1 - Text").GetComponent<GUIText>().text);
		// Lists every object named Ball, copies included, after each command.
		foreach (GameObject o in Player.objects.FindAll(o => o.name == "Ball")) {
			Console.WriteLine($"Ball at {Show(o.transform.position)} velocity {Show(o.rigidbody2D.velocity)}");
		}
	}

	static string Show(Vector2 v) {
		// Prints at most two decimals, so 0.1 shows as 0.1 and 5 as 5.
		return $"({v.x:0.##}, {v.y:0.##})";
	}
}
