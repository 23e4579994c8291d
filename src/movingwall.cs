/*
 * Plays the object's default animation each time a Player-tagged collider enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class movingwall : MonoBehaviour {
	public movingwall() {
	}
	public virtual void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") animation.Play();
	}
	public virtual void Main() {
	}
}
