// Plays Unity's part and is the program's start: Load builds the scene, Play runs its frames.
using System;
using UnityEngine;

public static class Scene {

	static void Box (string name, float x, float y) {
		new GameObject (name).AddComponent<Collider2D> ().transform.position = new Vector2 (x, y);
	}

	public static void Load () {
		Engine.objects.Clear ();
		// free space around the bricks: a ball leaving one sees the wall ahead
		for (int i = -5; i <= 5; i++) {
			Box ("side", -5, i + 1);
			Box ("side", 5, i + 1);
			Box ("top", i, 6);
			Box ("wall", i, -5);
		}
		// AddComponent runs Awake at once and sets Generator.instance, so the generator must exist
		// before GenLine below and before any Shoot.
		new GameObject ("generator").AddComponent<Generator> ();
		GameObject start = new GameObject ("start_point");
		start.transform.position = new Vector2 (0, -4);
		start.AddComponent<Aim> ();
		new GameObject ("core").AddComponent<Core> ().mc_StartPoint = start;
		Generator.instance.GenLine ();
	}

	public static void Play (float angle) {
		// Converts degrees to radians: 90 gives direction (0, 1), straight up.
		float a = angle * MathF.PI / 180;
		Core.GetInstance ().Shoot (new Vector2 (MathF.Cos (a), MathF.Sin (a)));
		// Frames keep running until something moves game_status away from MOVE.
		do Engine.Frame ();
		while (Generator.instance.game_status == Generator.GameStatus.MOVE);
	}

	static void Main (string[] args) {
		Load ();
		foreach (string angle in args) {
			Play (float.Parse (angle));
			Console.WriteLine ($"round {StaticUserData.score}: {StaticUserData.user_ball_count} balls, {Generator.instance.dicBricksIdentifier.Count} bricks");
		}
	}
}
