/*
 * Turns the object every frame to face the current position of the object tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class gegner2 : MonoBehaviour {
	public Transform target;
	public gegner2() {
	}
	public virtual void Update () {
		if (target == null) target = transform;
		// The Player is looked up anew each frame, so any value set in the inspector is replaced.
		target = GameObject.FindWithTag("Player").transform;
		transform.LookAt(target.position);
	}
	public virtual void Main() {
	}
}
