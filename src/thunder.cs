/*
 * Runs an endless loop started once: after a random wait, it turns stealth off here and fight on
 * for otherObject, flashes the light and plays the sound for one second, then swaps both
 * components back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class thunder : MonoBehaviour {
	public GameObject otherObject;
	
	public virtual void Start() {
		StartCoroutine_Auto(Thunder());
	}
	
	public virtual IEnumerator Thunder() {
		while (true)
		{
			// The int overload of Random.Range excludes its maximum, so each wait is a whole
			// number from 5 to 19 seconds.
			yield return new WaitForSeconds(Random.Range(5, 20));
			(GetComponent("stealth") as Behaviour).enabled = false;
			(otherObject.GetComponent(typeof(fight)) as fight).enabled = true;
			this.light.intensity = 3;
			this.audio.Play();
			yield return new WaitForSeconds(1);
			this.light.intensity = 0;
			(GetComponent("stealth") as Behaviour).enabled = true;
			(otherObject.GetComponent(typeof(fight)) as fight).enabled = false;
		}
	}
	
	public virtual void Main() {}
}
