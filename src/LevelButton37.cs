/*
 * Clicking this object's collider plays its sound and animation, then loads scene index 37 after
 * one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelButton37 : MonoBehaviour {
	
	public virtual IEnumerator OnMouseDown() {
		this.audio.Play();
		this.animation.Play();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(37);
	}
	
	public virtual void Main() {}
}
