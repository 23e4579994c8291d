/// <summary>
/// When the player enters the trigger, swaps this object for ersatzobjekt at the same position and
/// rotation.
/// </summary>
[System.Serializable]
public class tausch : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform ersatzobjekt;
    public tausch() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider hit) {
        if (hit.tag == "Player") {
            // The removal is deferred to frame end, so the next line can still read this
            // transform.
            UnityEngine.Object.Destroy(this.gameObject);
            UnityEngine.Object.Instantiate(this.ersatzobjekt, this.transform.position, this.transform.rotation);
        }
    }
    public virtual void Main() {

    }
}
