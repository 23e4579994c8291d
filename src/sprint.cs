/*
 * While vertical input is nonzero, plays sprint if left shift is held and otherwise stops every
 * animation.
 */
using UnityEngine;

[System.Serializable]
public class sprint : MonoBehaviour {
	
	public virtual void Update() {
		// With no vertical input nothing changes, so sprint keeps playing.
		if (Input.GetAxis("Vertical") != 0)
		{
			if (Input.GetKey("left shift")) {
				this.animation.Play("sprint");
			}
			else {
				this.animation.Stop();
			}
		}
	}
	
	public virtual void Main() {}
}
