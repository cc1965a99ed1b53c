/*
 * Builds brick rows and holds round state: GenLine raises the score, shifts surviving rows down
 * one unit and fills the row at y 4 from x -3 to 3. One random slot gets the bonus ball; each
 * other slot gets, on a coin flip, a brick whose life is the new score, keyed by name in
 * dicBricksIdentifier.
 */
using UnityEngine;
using System.Collections.Generic;

public class Generator : MonoBehaviour {

	public enum GameStatus { MOVE, PAUSE }

	public static Generator instance;
	public Dictionary<string, Brick> dicBricksIdentifier = new ();
	public GameStatus game_status = GameStatus.PAUSE;
	public int balls_in_finish, balls_in_start;
	public float wallsDetect = -10;
	List<GameObject> lines = new ();
	System.Random random = new ();
	int bricks_made;

	void Awake () {
		instance = this;
	}

	public void BonuskDestroyEffectInstance (Vector2 position) {
		// blank placeholder for missing art
		new GameObject ("bonus_effect").transform.position = position;
	}

	public void GenLine () {
		StaticUserData.score++;
		// Destroyed objects test false, so they are dropped before the shift.
		lines.RemoveAll (obj => !obj);
		foreach (GameObject obj in lines)
			obj.transform.position -= Vector2.up;
		int bonus = random.Next (7);
		for (int i = 0; i < 7; i++) {
			if (i != bonus && random.Next (2) == 0)
				continue;
			GameObject obj = new GameObject (i == bonus ? "bonus_ball" : "brick_" + ++bricks_made);
			obj.tag = "Brick";
			obj.transform.position = new Vector2 (i - 3, 4);
			obj.AddComponent<Collider2D> ();
			lines.Add (obj);
			if (i != bonus) {
				Brick brick = obj.AddComponent<Brick> ();
				brick.life = StaticUserData.score;
				dicBricksIdentifier.Add (obj.name, brick);
			}
		}
	}
}
