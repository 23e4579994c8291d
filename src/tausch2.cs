/// <summary>
/// Start runs as a coroutine: it waits time seconds, then spawns ersatzobjekt at this object's pose
/// while keeping this object.
/// </summary>
[System.Serializable]
public class tausch2 : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform ersatzobjekt;
    public float time;
    public tausch2() {
    }
    public virtual System.Collections.IEnumerator Start() {
        yield return new UnityEngine.WaitForSeconds(this.time);
        UnityEngine.Object.Instantiate(this.ersatzobjekt, this.transform.position, this.transform.rotation);
    }
    public virtual void Main() {

    }
}
