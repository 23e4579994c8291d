/*
 * Removes this object as soon as a collider tagged Player enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class destroyObject : MonoBehaviour {
	public destroyObject() {
	}
	public virtual void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") Destroy(gameObject);
	}
	public virtual void Main() {
	}
}
