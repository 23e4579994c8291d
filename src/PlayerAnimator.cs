/*
 * Each frame, plays a sprint animation while there is vertical input and left shift is held, plays
 * walk with vertical input alone, and stops animation otherwise.
 */
using UnityEngine;

public class PlayerAnimator : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetAxis("Vertical") != 0)
            if (Input.GetKey("left shift"))
                animation.Play("sprint");
            else
                animation.Play("walk");
        else
            animation.Stop();
    }
    
}
