/*
 * On click, locks the cursor, plays a sound and spawns the fadeout prefab at this object's pose.
 * Two seconds later it loads scene index 27.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class extras : MonoBehaviour {
	public Transform fadeout;
	public extras() {
	}
	public virtual IEnumerator OnMouseDown () {
		Screen.lockCursor = true;
		audio.Play();
		Instantiate(fadeout, transform.position, transform.rotation);
		// The wait lets the sound and fade run before the scene change ends them.
		yield return new WaitForSeconds(2);
		Application.LoadLevel(27);
	}
	public virtual void Main() {
	}
}
