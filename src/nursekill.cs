/*
 * Three seconds after this object starts, spawns one clone of ersatzobjekt at this object's
 * position and rotation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class nursekill : MonoBehaviour {
	public Transform ersatzobjekt;
	
	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(3);
		Instantiate(ersatzobjekt, transform.position, transform.rotation);
	}
	public virtual void Main() {}
}
