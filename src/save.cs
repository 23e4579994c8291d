/*
 * Draws the pic texture stretched over the whole screen on every GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class save : MonoBehaviour {
	public Texture2D pic;
	
	public virtual void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.pic);
	}
	
	public virtual void Main() {}
}
