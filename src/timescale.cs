/*
 * Resets game speed and global audio volume to normal every frame.
 */
using UnityEngine;

[System.Serializable]
public class timescale : MonoBehaviour {
	
	public virtual void Update() {
		Time.timeScale = 1.0f;
		AudioListener.volume = 1;
	}
	
	public virtual void Main() {}
}
