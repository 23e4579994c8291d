/*
 * While a collider tagged Player stays inside this trigger, spawns the replacement object here on
 * every physics step.
 */
using UnityEngine;

public class death : MonoBehaviour
{
    public Transform ersatzobjekt;
    public Transform target;
    
    public void OnTriggerStay(Collider hit)
    {
        if (hit.tag == "Player")
            Instantiate(ersatzobjekt, transform.position, transform.rotation);
    }
    
}
