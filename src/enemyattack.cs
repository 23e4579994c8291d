/*
 * Each frame, turns this object toward target and moves it forward along its facing, so that it
 * chases the target.
 */
using UnityEngine;

public class enemyattack : MonoBehaviour
{
    public Transform target;
    public int moveSpeed;
    public int rotationSpeed;
    public Transform myTransform;
    
    /// <summary>
    /// These defaults of 3 are replaced by any values saved in the inspector.
    /// </summary>
    public enemyattack()
    {
        moveSpeed = 3;
        rotationSpeed = 3;
    }

    public void Awake()
    {
        myTransform = transform;
    }

    public void Update()
    {
        // The Slerp fraction is rotationSpeed*deltaTime, so at 60 fps 3/60 = 0.05 of the remaining
        // angle is turned each frame.
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
        // Multiplying by deltaTime makes moveSpeed units per second.
        myTransform.position = myTransform.position + myTransform.forward * moveSpeed * Time.deltaTime;
    }
    
}
