/*
 * Waits 1.1 seconds after this object starts, then loads scene index 2.
 */
using UnityEngine;
using System.Collections;

public class detected : MonoBehaviour
{
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(1.1f);
        Application.LoadLevel(2);
    }
    
}
