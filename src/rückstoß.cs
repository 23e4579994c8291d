/*
 * Plays the rückstoß animation on each Fire1 press and stops it for as long as Fire2 is held.
 */
using UnityEngine;

[System.Serializable]
public class rückstoß : MonoBehaviour {
	
	public virtual void Update() {
		if (Input.GetButtonDown("Fire1")) { this.animation.Play("rückstoß"); }
		if (Input.GetButton("Fire2")) { this.animation.Stop("rückstoß"); }
	}
	public virtual void Main() {}
}
