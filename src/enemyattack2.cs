/*
 * Keeps the enemyattack component switched on only while this object is out of view and near the
 * player. On player contact, it switches that component off and moves the object to a random point
 * in a box.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyattack2 : MonoBehaviour {
	/// <summary>
	/// spawnOrgin and maximum are the per-axis lower and upper corners of the respawn box; each
	/// axis is drawn independently between them.
	/// </summary>
	public Vector3 spawnOrgin;
	public Vector3 maximum;
	public enemyattack2() {
	}
	public virtual void OnBecameInvisible() {
		var target = GameObject.FindWithTag("Player").transform;
		// Distance is checked only at the moment the object leaves view, so a player who later
		// moves away does not switch it off again.
		if (Vector3.Distance(transform.position,target.position) < 200) ((Behaviour)GetComponent("enemyattack")).enabled = true;
	}
	public virtual void OnBecameVisible() {
		((Behaviour)GetComponent("enemyattack")).enabled = false;
	}
	public virtual IEnumerator OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			((Behaviour)GetComponent("enemyattack")).enabled = false;
			// The object stays in place for one second after contact before it is moved.
			yield return new WaitForSeconds(1);
			transform.position = new Vector3(Random.Range(spawnOrgin.x,maximum.x),Random.Range(spawnOrgin.y,maximum.y),Random.Range(spawnOrgin.z,maximum.z));
		}
	}
	public virtual void Main() {
	}
}
