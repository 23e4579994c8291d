/*
 * Each frame, turns the object smoothly toward target about the vertical axis only, at a rate set
 * by rotSpeed.
 */
using UnityEngine;

[System.Serializable]
public class look : MonoBehaviour {
	public Transform target;
	public float rotSpeed;
	public look() {
	}
	public virtual void Update () {
		var targetPoint = target.position;
		// Putting the target point at this object's height keeps the rotation level, with no
		// pitch.
		targetPoint.y = transform.position.y;
		Quaternion targetRot = Quaternion.LookRotation(targetPoint - transform.position);
		// Each frame covers a fraction of the remaining angle equal to rotSpeed*deltaTime (for
		// example 2*0.02 = 4%), so the turn eases in.
		transform.rotation = Quaternion.Slerp (transform.rotation, targetRot, rotSpeed*Time.deltaTime);
	}
	public virtual void Main() {
	}
}
