/*
 * On click, locks the cursor, plays this object's audio, blinks the pic component, then loads
 * scene index 3.
 */
using UnityEngine;
using System.Collections;

public class Start : MonoBehaviour
{
    public IEnumerator OnMouseDown()
    {
        Screen.lockCursor = true;
        audio.Play();
        // There are four rounds of twelve 0.1 s on and 0.1 s off blinks, which gives 9.8 s of
        // blinking in total.
        for (int round = 0; round < 4; round++)
        {
            // pic is already off after each round, so this only adds a 0.1 s pause between rounds.
            if (round > 0)
            {
                ((pic) GetComponent(typeof(pic))).enabled = false;
                yield return new WaitForSeconds(0.1f);
            }
            for (int blink = 0; blink < 12; blink++)
            {
                ((pic) GetComponent(typeof(pic))).enabled = true;
                yield return new WaitForSeconds(0.1f);
                ((pic) GetComponent(typeof(pic))).enabled = false;
                // The off pause is skipped only after the last blink, so the 2 s wait follows
                // directly.
                if (round < 3 || blink < 11)
                    yield return new WaitForSeconds(0.1f);
            }
        }
        
        yield return new WaitForSeconds(2);
        Application.LoadLevel(3);
    }
    
}
