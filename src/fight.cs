/*
 * Counts Fire1 presses in Treffer and destroys the object on the tenth press.
 */
using UnityEngine;

[System.Serializable]
public class fight : MonoBehaviour {
	public int Treffer;
	public fight() {
	}
	public virtual void Update () {
		if (Input.GetButtonDown("Fire1")) Treffer++;
		if (Treffer == 10) {
			// Moving Treffer past 10 keeps the equality test from matching a second time.
			Treffer++;
			Destroy(gameObject);
		}
	}
	public virtual void Main() {
	}
}
