using UnityEngine;

[System.Serializable]
public class gegner2 : MonoBehaviour {
	public Transform target;
	public gegner2() {
	}
	public virtual void Update () {
		// Overwritten below every frame, so the player is always the look target.
		if (target == null) target = transform;
		var target1 = GameObject.FindWithTag("Player").transform;
		target = target1;
		// LookAt also pitches the object toward the player's height.
		transform.LookAt(target.position);
	}
	public virtual void Main() {
	}
}
