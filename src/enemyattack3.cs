/*
 * Enables the enemyattack2 component when the object comes into view within 100 units of the
 * player, and disables it when the object leaves view.
 */
using UnityEngine;

[System.Serializable]
public class enemyattack3 : MonoBehaviour {
	public enemyattack3() {
	}
	public virtual void OnBecameVisible() {
		var target = GameObject.FindWithTag("Player").transform;
		// The 100-unit test runs only as the object becomes visible, not on later frames.
		if (Vector3.Distance(transform.position,target.position) < 100) ((Behaviour)GetComponent("enemyattack2")).enabled = true;
	}
	public virtual void OnBecameInvisible() {
		((Behaviour)GetComponent("enemyattack2")).enabled = false;
	}
	public virtual void Main() {
	}
}
