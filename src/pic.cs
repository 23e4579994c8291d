/*
 * Draws the Background texture stretched over the whole screen on every GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class pic : MonoBehaviour {
	public Texture2D Background;
	
	public virtual void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Background);
	}
	
	public virtual void Main() {}
}
