/*
 * Keeps the most recently awakened Aim in the static instance field.
 */
using UnityEngine;

public class Aim : MonoBehaviour {

	public static Aim instance;

	void Awake () {
		instance = this;
	}
}
