using UnityEngine;

[System.Serializable]
public class storedoor : MonoBehaviour {
	public GameObject door;
	private int frame = -1;
	
	public virtual void OnTriggerStay(Collider hit) {
		// Flips the door once for each press of Jump inside, however many physics steps its frame has.
		if (hit.tag == "Player" && Input.GetButtonDown("Jump") && frame != Time.frameCount) { frame = Time.frameCount; door.active = !door.active; }
	}
	
	public virtual void Main() {}
}
