/*
 * When a collider tagged bullet enters the trigger, takes 50 from the shared score and spawns the
 * points object here.
 */
using UnityEngine;

public class bonusfail : MonoBehaviour
{
    public Transform points;
    
    public void OnTriggerEnter(Collider hit)
    {
        if (hit.tag == "bullet")
        {
            score.scores -= 50;
            Instantiate(points, transform.position, transform.rotation);
        }
    }
    
}
