using UnityEngine;
using System.Collections;

[System.Serializable]
public class quicktimehouse : MonoBehaviour {
	public Transform ersatzobjekt;
	
	public virtual IEnumerator OnTriggerEnter(Collider hit) {
		if (hit.tag == "Player")
		{
			this.audio.Play();
			this.animation.Play();
			// WaitForSeconds uses scaled time, so at 0.1 the half-second wait lasts about five
			// real seconds.
			Time.timeScale = 0.1f;
			yield return new WaitForSeconds(0.5f);
			Instantiate(ersatzobjekt, transform.position, transform.rotation);
			Time.timeScale = 1;
		}
	}
	
	/// <summary>
	/// Leaving spawns the object and restores normal speed at once, instead of after the slowed delay.
	/// </summary>
	public virtual void OnTriggerExit(Collider hit) {
		if (hit.tag == "Player")
		{
			StopAllCoroutines();
			Instantiate(ersatzobjekt, transform.position, transform.rotation);
			Time.timeScale = 1;
		}
	}
	
	public virtual void Main() {}
}
