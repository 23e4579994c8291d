/*
 * Clicking this object's collider plays its sound and animation, then loads scene index 28 after
 * one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelButton28 : MonoBehaviour {
	
	public virtual IEnumerator OnMouseDown() {
		this.audio.Play();
		this.animation.Play();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(28);
	}
	
	public virtual void Main() {}
}
