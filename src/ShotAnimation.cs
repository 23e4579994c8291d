/// <summary>
/// On each frame in which Fire1 goes down, plays the clip named "ShotAnimation" on this object's
/// Animation.
/// </summary>
[System.Serializable]
public class ShotAnimation : UnityEngine.MonoBehaviour {
    public ShotAnimation() {
    }
    public virtual void Update() {
        if (UnityEngine.Input.GetButtonDown("Fire1")) {
            this.animation.Play("ShotAnimation");
        }
    }
    public virtual void Main() {

    }
}
