/*
 * Shows the shared score total and holds game time frozen by setting timeScale to zero every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class score_results : MonoBehaviour {
	public GUIStyle style;
	
	public virtual void OnGUI() {
		GUI.Label(new Rect(400, 300, 400, 200), "RESULT: " + score.scores, style);
	}
	
	public virtual void Update() {
		Time.timeScale = 0;
	}
	
	public virtual void Main() {}
}
