/*
 * Turns the sun each frame, faster while left shift is held, then runs the player's movement
 * update.
 */
using UnityEngine;

public class Cycle : MonoBehaviour {
	public const float sunSpeed = 0.002f;
	public GameObject sun;
	public MovementUpdate movement;
	void Update() {
		if (Input.GetKey(KeyCode.LeftShift)) {
			sun.transform.Rotate(.05f, 0, 0);
		} else {
			sun.transform.Rotate(sunSpeed, 0, 0);
		}
		movement.updatePosition();
	}
}
