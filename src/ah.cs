/// <summary>
/// Stores the player's transform once this object's renderer becomes visible to any camera.
/// </summary>
[System.Serializable]
public class ah : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform target;
    public ah() {
    }
    public virtual void OnBecameVisible() {
        this.target = UnityEngine.GameObject.FindWithTag("Player").transform;
    }
    public virtual void Main() {

    }
}
