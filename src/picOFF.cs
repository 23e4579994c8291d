/*
 * Once the Jump axis reads nonzero, turns off the pic overlay on this object and then this
 * component itself, so the check stops.
 */
using UnityEngine;

[System.Serializable]
public class picOFF : MonoBehaviour {
	
	public virtual void Update() {
		if (Input.GetAxis("Jump") != 0) {
			(GetComponent("pic") as Behaviour).enabled = false;
			(GetComponent("picOFF") as Behaviour).enabled = false;
		}
	}
	public virtual void Main() {}
}
