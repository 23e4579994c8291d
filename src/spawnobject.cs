/*
 * Spawns ersatzobjekt at this object's position and rotation each time a Player-tagged collider
 * enters the trigger.
 */
using UnityEngine;

[System.Serializable]
public class spawnobject : MonoBehaviour {
	public Transform ersatzobjekt;
	
	public virtual void OnTriggerEnter(Collider hit) {
		if (hit.tag == "Player")
		Instantiate(ersatzobjekt, transform.position, transform.rotation);
	}
	
	public virtual void Main() {}
}
