/*
 * Each Fire1 press spawns ShotPrefab at this object's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class stealth : MonoBehaviour {
	public Transform ShotPrefab;
	
	public virtual void Update() {
		if (Input.GetButtonDown("Fire1")) { Instantiate(ShotPrefab, transform.position, transform.rotation); }
	}
	
	public virtual void Main() {}
}
