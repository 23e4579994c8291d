/// <summary>
/// Removes this object 0.01 seconds after Start, which keeps it alive for roughly a frame.
/// </summary>
[System.Serializable]
public class verschwinden : UnityEngine.MonoBehaviour {
    public verschwinden() {
    }
    public virtual void Start() {
        UnityEngine.Object.Destroy(this.gameObject, 0.01f);
    }
    public virtual void Main() {

    }
}
