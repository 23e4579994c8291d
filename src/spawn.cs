/*
 * On start, spawns ersatzobjekt once at this object's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class spawn : MonoBehaviour {
	public Transform ersatzobjekt;
	
	public virtual void Start() {
		Instantiate(ersatzobjekt, transform.position, transform.rotation);
	}
	
	public virtual void Main() {}
}
