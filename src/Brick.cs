/*
 * Counts hits down; at zero the brick leaves Generator's dictionary and the scene.
 */
using UnityEngine;

public class Brick : MonoBehaviour {

	public int life;

	public void Collision () {
		if (--life == 0) {
			Generator.instance.dicBricksIdentifier.Remove (name);
			Destroy (gameObject);
		}
	}
}
