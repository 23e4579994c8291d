/*
 * Loads scene index 27 on the frame the Escape key is released.
 */
using UnityEngine;

public class EscapeToLevel27 : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
            Application.LoadLevel(27);
    }
    
}
