/// <summary>
/// Each frame, copies the target's world position onto this object and, when faceForward is set,
/// its forward direction too; Start caches this object's transform for Update to use.
/// </summary>
[System.Serializable]
public class FollowTransform : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform targetTransform;
    public bool faceForward;

    private UnityEngine.Transform thisTransform;
	
	public FollowTransform() {
	}
    public virtual void Start() {
        thisTransform = this.transform;
    }
    public virtual void Update() {
        thisTransform.position = targetTransform.position;
        if (faceForward) {
            thisTransform.forward = targetTransform.forward;
        }
    }
    public virtual void Main() {

    }
}
