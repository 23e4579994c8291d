/*
 * Waits a random delay, plays this object's sound and animation once, then stops the sound nine
 * seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class az : MonoBehaviour {
	public az() {
	}
	public virtual IEnumerator Start () {
		// The integer overload of Random.Range excludes 40, so the delay is 20 to 39 whole
		// seconds.
		yield return new WaitForSeconds(Random.Range(20,40));
		audio.Play();
		animation.Play();
		yield return new WaitForSeconds(9);
		audio.Stop();
	}
	public virtual void Main() {
	}
}
