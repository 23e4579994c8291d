/// <summary>
/// When the player enters the trigger, removes this object and flips the active flag of sekte.
/// Destroy takes effect only at frame end, so the toggle still runs.
/// </summary>
[System.Serializable]
public class SekteOn : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject sekte;
    public SekteOn() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider hit) {
        if (hit.tag == "Player") {
            UnityEngine.Object.Destroy(this.gameObject);
            this.sekte.active = !this.sekte.active;
        }
    }
    public virtual void Main() {

    }
}
