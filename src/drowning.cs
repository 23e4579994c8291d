/*
 * Loads scene index 2 three seconds after this object starts.
 */
using UnityEngine;
using System.Collections;

public class drowning : MonoBehaviour
{
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        Application.LoadLevel(2);
    }
    
}
