/*
 * Faces the Player each frame, but only while the Player is closer than 30 units. Farther away,
 * the last rotation is kept.
 */
using UnityEngine;

[System.Serializable]
public class lookat : MonoBehaviour {
	public Transform target;
	public lookat() {
	}
	public virtual void Update () {
		if (target == null) target = transform;
		var player = GameObject.FindWithTag("Player").transform;
		if (Vector3.Distance(transform.position,player.position) < 30) {
			target = player;
			transform.LookAt(target.position);
		}
	}
	public virtual void Main() {
	}
}
