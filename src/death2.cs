/*
 * On start, spawns the replacement object, waits time seconds, then loads scene index 2.
 */
using UnityEngine;
using System.Collections;

public class death2 : MonoBehaviour
{
    public Transform ersatzobjekt;
    public float time;
    
    /// <summary>
    /// Running Start as a coroutine lets the wait pass without blocking frames.
    /// </summary>
    public IEnumerator Start()
    {
        Instantiate(ersatzobjekt, transform.position, transform.rotation);
        yield return new WaitForSeconds(time);
        Application.LoadLevel(2);
    }
    
}
