using UnityEngine;

[System.Serializable]
public class storedoor : MonoBehaviour {
	public GameObject door;
	
	public virtual void OnTriggerStay(Collider hit) {
		// Flips the door each physics step while Jump is held inside.
		if (hit.tag == "Player" && Input.GetButton("Jump")) { door.active = !door.active; }
	}
	
	public virtual void Main() {}
}
