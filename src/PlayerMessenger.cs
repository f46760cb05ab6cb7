/*
 * Forwards each collision of this object to the coordinator's OnPlayerCollisionEnter handler.
 */
using UnityEngine;
public class PlayerMessenger : MonoBehaviour {
	public GameObject coordinator;
	public void OnCollisionEnter(Collision c) {
		coordinator.SendMessage("OnPlayerCollisionEnter", c);
	}
}
