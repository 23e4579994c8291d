/*
 * Each time a Player-tagged collider enters the trigger, spawns ersatzobjekt at this object's
 * position and rotation, while this object remains.
 */
using UnityEngine;

[System.Serializable]
public class krakenkill : MonoBehaviour {
	public Transform ersatzobjekt;
	public Transform target;
	public krakenkill() {
	}
	public virtual void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") Instantiate(ersatzobjekt, transform.position, transform.rotation);
	}
	public virtual void Main() {
	}
}
