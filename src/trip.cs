/*
 * Holds no behaviour beyond an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class trip : MonoBehaviour {
	
	public virtual void Main() {}
}
