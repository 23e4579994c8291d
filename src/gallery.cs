/*
 * On click, enables the pic and picOFF components on this same object.
 */
using UnityEngine;

[System.Serializable]
public class gallery : MonoBehaviour {
	public gallery() {
	}
	public virtual void OnMouseDown () {
		((Behaviour)GetComponent("pic")).enabled = true;
		((Behaviour)GetComponent("picOFF")).enabled = true;
	}
	public virtual void Main() {
	}
}
