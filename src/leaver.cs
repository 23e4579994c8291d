/*
 * While the Player is inside the trigger and holds Jump, replaces this object with ersatzobjekt at
 * the same position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class leaver : MonoBehaviour {
	public Transform ersatzobjekt;
	public Transform target;
	public leaver() {
	}
	public virtual void OnTriggerStay (Collider hit) {
		if (hit.tag == "Player" && Input.GetButton("Jump")) {
			// Destroy takes effect only at the end of the frame, so transform is still usable by
			// the Instantiate below.
			Destroy(gameObject);
			Instantiate(ersatzobjekt, transform.position, transform.rotation);
		}
	}
	public virtual void Main() {
	}
}
