/*
 * On any trigger contact, whatever enters, plays the default animation and spawns the replacement
 * object here.
 */
using UnityEngine;

public class bosskill : MonoBehaviour
{
    public Transform ersatzobjekt;
    
    public void OnTriggerEnter(Collider hit)
    {
        animation.Play();
        Instantiate(ersatzobjekt, transform.position, transform.rotation);
    }
    
}
