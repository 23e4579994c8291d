/// <summary>
/// Clicking this collider locks the cursor, waits one second of scaled time, then opens a fixed
/// address in the system browser.
/// </summary>
[System.Serializable]
public class website : UnityEngine.MonoBehaviour {
    public website() {
    }
    public virtual System.Collections.IEnumerator OnMouseDown() {
        UnityEngine.Screen.lockCursor = true;
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.OpenURL("http://www.game-studio.example/");
    }
    public virtual void Main() {

    }
}
