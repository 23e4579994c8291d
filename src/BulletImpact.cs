/*
 * When another collider enters this trigger, spawns a replacement object chosen by that collider's
 * tag, then destroys this object.
 */
using UnityEngine;

public class BulletImpact : MonoBehaviour
{
    public Transform ersatzobjekt;
    public Transform messer;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.collider.gameObject.tag == "enemy")
            Instantiate(ersatzobjekt, transform.position, transform.rotation);
        if (hit.collider.gameObject.tag == "zielscheibe")
            Instantiate(messer, transform.position, transform.rotation);
        // This runs for any tag, so every trigger contact removes this object.
        Destroy(gameObject);
    }
    
}
