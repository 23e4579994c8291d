/// <summary>
/// Moves this object one unit along its own local forward once, at start.
/// </summary>
[System.Serializable]
public class walkingmannequin : UnityEngine.MonoBehaviour {
    public walkingmannequin() {
    }
    public virtual void Start() {
        transform.Translate(UnityEngine.Vector3.forward * 1);
    }
    public virtual void Main() {

    }
}
