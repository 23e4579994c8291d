/*
 * Enables the stealth component on otherObject when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class thunderstealth : MonoBehaviour {
	public GameObject otherObject;
	
	public virtual void OnTriggerEnter(Collider hit) {
		if (hit.tag == "Player")
		(otherObject.GetComponent(typeof(stealth)) as stealth).enabled = true;
	}
	
	public virtual void Main() {}
}
