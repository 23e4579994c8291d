/*
 * Each frame, checks the shared score. At -500 or lower, it spawns the shock object, disables the
 * countdown and score on otherObject, and resets the score.
 */
using UnityEngine;

public class bonusshock : MonoBehaviour
{
    public Transform shock;
    public GameObject otherObject;
    
    public void Update()
    {
        if (score.scores <= -500)
        {
            Instantiate(shock, transform.position, transform.rotation);
            ((countdown) otherObject.GetComponent(typeof(countdown))).enabled = false;
            ((score) otherObject.GetComponent(typeof(score))).enabled = false;
            // Resetting to 0 stops the check from firing again on the next frame.
            score.scores = 0;
        }
    }
    
}
