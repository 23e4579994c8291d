/*
 * Loads scene index 6 after 114 seconds, or sooner when Escape is released.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadDollFactory : MonoBehaviour {
	public loadDollFactory() {
	}
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(114);
		Application.LoadLevel(6);
	}
	public virtual void Update () {
		// A non-additive load destroys this object, which ends the waiting coroutine, so the scene
		// does not load a second time.
		if (Input.GetKeyUp(KeyCode.Escape)) Application.LoadLevel(6);
	}
	public virtual void Main() {
	}
}
