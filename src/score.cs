/*
 * Each bullet-tagged collider entering this trigger spawns Blut and points here and adds 10 to a
 * total shown at the top left.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour {
	public GUIStyle style;
	/// <summary>
	/// Static, so every score instance and score_results share one total, which also survives scene
	/// loads.
	/// </summary>
	[System.NonSerialized]
	public static int scores = 0;
	public Transform Blut;
	public Transform points;
	
	public virtual void OnGUI() {
		GUI.Label(new Rect(50, 50, 400, 200), "SCORE: " + scores, style);
	}
	
	public virtual void OnTriggerEnter(Collider hit) {
		if (hit.tag == "bullet")
		{
			Instantiate(Blut, transform.position, transform.rotation);
			Instantiate(points, transform.position, transform.rotation);
			scores += 10;
		}
	}
	
	public virtual void Main() {}
}
