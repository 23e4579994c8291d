/*
 * Brightens the object's material while the pointer is over it, and restores plain white on exit.
 */
using UnityEngine;

[System.Serializable]
public class leucht : MonoBehaviour {
	public leucht() {
	}
	public virtual void OnMouseEnter () {
		// Components above 1 give an overbright tint, because Color does not clamp them.
		renderer.material.color = new Color(5,5,5);
	}
	public virtual void OnMouseExit () {
		renderer.material.color = new Color(1,1,1);
	}
	public virtual void Main() {
	}
}
