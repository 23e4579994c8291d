/*
 * While a Player-tagged collider stays in the trigger, removes this object and spawns ersatzobjekt
 * at its position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class trigger : MonoBehaviour {
	public Transform ersatzobjekt;
	public Transform target;
	
	public virtual void OnTriggerStay(Collider hit) {
		if (hit.tag == "Player")
		{
			// Destroy takes effect at the end of the frame, so transform is still readable for the
			// Instantiate below.
			Destroy(gameObject);
			Instantiate(ersatzobjekt, transform.position, transform.rotation);
		}
	}
	
	public virtual void Main() {}
}
