/*
 * Shows an integer counter and lowers it by one each second. At zero, it disables the timer and
 * score components on this object and enables the results and Escape-to-scene-27 components.
 */
using UnityEngine;
using System.Collections;

public class countdown : MonoBehaviour
{
    public GUIStyle style;
    public int countdownn;
    
    public void OnGUI()
    {
        // Uses a fixed pixel rectangle, and adding the int to an empty string turns it into label
        // text.
        GUI.Label(new Rect(580, 700, 400, 200), string.Empty + countdownn, style);
    }

    public void Start()
    {
        StartCoroutine(counter());
    }

    public System.Collections.IEnumerator counter()
    {
    	while (true)
    	{
    		yield return new WaitForSeconds(1);
    		countdownn--;
            // Only an exact zero triggers the switch. The loop never exits, so the count keeps
            // dropping, but the label disappears because OnGUI stops being called.
            if (countdownn == 0)
            {
                ((countdown) GetComponent(typeof(countdown))).enabled = false;
            	((score) GetComponent(typeof(score))).enabled = false;
            	((score_results) GetComponent(typeof(score_results))).enabled = true;
            	((EscapeToLevel27) GetComponent(typeof(EscapeToLevel27))).enabled = true;
            }
        }
    }
    
}
