/*
 * Loads scene index 5 on the frame the Escape key is released.
 */
using UnityEngine;

public class EscapeToLevel5 : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
            Application.LoadLevel(5);
    }
    
}
