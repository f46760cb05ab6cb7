/*
 * Called once per frame from Cycle to read keys and mouse and move the player. W pushes the
 * rigidbody, while A, S and D and the jump move the transform directly. A jump clears canJump, and
 * collisions forwarded by PlayerMessenger set it again.
 */
using UnityEngine;

public class MovementUpdate : MonoBehaviour {
	public const float mouseSpeed = 3.0f;
	public const float moveSpeed = .8f;
	public const float jumpTime = .1f;
	public const float jumpSpeed = 27f;
	public const float up = .01f;
	public GameObject player;
	public GameObject head;
	public Rigidbody body;
	Vector3 rotation = new Vector3(0, 0, 0);
	bool canJump = true;
	bool jumping = false;
	float jumpStart;
	/// <summary>
	/// Reached through SendMessage; touching any collider that is not exactly a BoxCollider re-arms
	/// jumping.
	/// </summary>
	void OnPlayerCollisionEnter (Collision collision) {
		if(collision.collider.GetType() != typeof(BoxCollider)) {
			// Can only be on collider surface
			canJump = true;
		} 
	}
	
	void Start () {
		body = player.GetComponent<Rigidbody>();
	}
	public void updatePosition() {
		
		if (Input.GetKey(KeyCode.W)) {
			// Have jump time buffer
			if(((Time.time - jumpStart) < jumpTime)||canJump) {
				body.AddForce(new Vector3(player.transform.forward.x, up, player.transform.forward.z) * moveSpeed * 100);
			}
		}
		if (Input.GetKey(KeyCode.A)) {
			player.transform.position += head.transform.right * -1f * moveSpeed;
		}
		if (Input.GetKey(KeyCode.S)) {
			player.transform.position += new Vector3(
				-player.transform.forward.x, 
				0,
				-player.transform.forward.z
			) * moveSpeed;
			
		}
		if (Input.GetKey(KeyCode.D)) {
			player.transform.position += head.transform.right * moveSpeed;
		}
		if (Input.GetKey(KeyCode.Space) && canJump) {
			//Check time since jump to prevent sticking issues
			jumping = true;
			canJump = false;
			jumpStart = Time.time;
		}
		if(jumping) {
			// prevent sticking on edges
			// Can't jump for X time after starting jump
			if(Time.time > jumpStart + jumpTime){
				jumping = false;
			}
			// Still lifts on the frame that ends the jump.
			player.transform.position += new Vector3(0, jumpSpeed * Time.deltaTime, 0);
		}

		float mouseX = Input.GetAxis("Mouse X")*mouseSpeed;
		float mouseY = Input.GetAxis("Mouse Y")*mouseSpeed;
		Vector3 mouseMove = new Vector3(-mouseY, mouseX, 0);
		if(Input.GetMouseButton(1)) {
			rotation += mouseMove;
		}
		
		// The body takes only yaw, so its forward stays level for S; the head adds pitch.
		player.transform.rotation = Quaternion.Euler(0, rotation.y, 0);
		head.transform.rotation = Quaternion.Euler(rotation.x, rotation.y, 0);
	}
}
