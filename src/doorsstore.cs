/*
 * Loads scene index 22 when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class doorsstore : MonoBehaviour
{
    public void OnTriggerEnter(Collider hit)
    {
    	if (hit.tag == "Player")
    		Application.LoadLevel(22);
    }
    
}
