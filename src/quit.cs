/// <summary>
/// Clicking this collider locks the cursor, plays the attached sound and spawns fadeout here, then
/// quits the application two seconds later.
/// </summary>
[System.Serializable]
public class quit : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform fadeout;
    public quit() {
    }
    public virtual System.Collections.IEnumerator OnMouseDown() {
        UnityEngine.Screen.lockCursor = true;
        this.audio.Play();
        UnityEngine.Object.Instantiate(this.fadeout, this.transform.position, this.transform.rotation);
        // WaitForSeconds uses scaled time, so the delay stretches or stalls with Time.timeScale.
        yield return new UnityEngine.WaitForSeconds(2);
        UnityEngine.Application.Quit();
    }
    public virtual void Main() {

    }
}
