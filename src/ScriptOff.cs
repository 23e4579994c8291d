using UnityEngine;

[System.Serializable]
public class ScriptOff : MonoBehaviour {
	
	public virtual void Start() {
		// Starts when script enables it, and switches script on this object off.
		(GetComponent("script") as Behaviour).enabled = false;
	}
	public virtual void Main() {}
}
