/*
 * Each Escape key release flips the paused flag, enabling the component named "stealth" on unpause
 * and disabling it on pause through late-bound property sets.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class StealthToggle : MonoBehaviour
{
    public bool paused;

    public StealthToggle()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (this.paused)
            {
                this.paused = false;
                RuntimeServices.SetProperty(this.GetComponent("stealth"), "enabled", true);
            }
            else
            {
                this.paused = true;
            }
            // This test reads the flag after the toggle, so it is true only when the branch above
            // has just set paused.
            if (this.paused)
            {
                RuntimeServices.SetProperty(this.GetComponent("stealth"), "enabled", false);
            }
        }
    }
}
