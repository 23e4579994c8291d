/*
 * One second after a Player-tagged collider enters, enables the ScriptOff component on this same
 * object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class script : MonoBehaviour {
	
	public virtual IEnumerator OnTriggerEnter(Collider hit) {
		if (hit.tag == "Player")
		{
			// The wait runs on scaled time, so a timeScale of zero holds it back.
			yield return new WaitForSeconds(1);
			(GetComponent(typeof(ScriptOff)) as ScriptOff).enabled = true;
		}
	}
	
	public virtual void Main() {}
}
