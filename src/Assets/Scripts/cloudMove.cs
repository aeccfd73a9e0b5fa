/*
 * Moves the object 0.02 units right each frame, so its speed follows the frame rate.
 */
using UnityEngine;

public class cloudMove : MonoBehaviour {

	float speed = 0.02f;

	void Update () {
		transform.position = new Vector3 (transform.position.x + speed, transform.position.y, transform.position.z);
	}
}
