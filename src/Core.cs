/*
 * Starts a round: Shoot hides the start point, sets Generator to MOVE with balls_in_finish equal
 * to the ball count, and spawns that many balls there, each given a Rigidbody2D and a Move with
 * the direction.
 */
using UnityEngine;

public class Core : MonoBehaviour {

	static Core instance;
	public GameObject mc_StartPoint;

	void Awake () {
		instance = this;
	}

	public static Core GetInstance () {
		return instance;
	}

	public void Shoot (Vector2 direction) {
		mc_StartPoint.SetActive (false);
		Generator.instance.game_status = Generator.GameStatus.MOVE;
		Generator.instance.balls_in_finish = StaticUserData.user_ball_count;
		for (int i = 0; i < StaticUserData.user_ball_count; i++) {
			GameObject ball = new GameObject ("ball");
			ball.transform.position = mc_StartPoint.transform.position;
			ball.AddComponent<Rigidbody2D> ();
			ball.AddComponent<Move> ().SetDirection (direction);
		}
	}
}
