/*
 * Plays the throw animation on each Fire1 press.
 */
using UnityEngine;

[System.Serializable]
public class throwanimation : MonoBehaviour {
	
	public virtual void Update() {
		if (Input.GetButtonDown("Fire1")) { this.animation.Play("throw"); }
	}
	
	public virtual void Main() {}
}
