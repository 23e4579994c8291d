/*
 * Loads the scene whose index is szene when a Player-tagged collider enters the trigger.
 */
using UnityEngine;

[System.Serializable]
public class szenenwechsel : MonoBehaviour {
	public int szene;
	
	public virtual void OnTriggerEnter(Collider hit) {
		if (hit.tag == "Player") { Application.LoadLevel(szene); }
	}
	
	public virtual void Main() {}
}
