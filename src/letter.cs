/// <summary>
/// While the player is within 20 units and the Jump axis is nonzero, covers the whole screen with
/// the zettel texture and plays the attached sound.
/// </summary>
[System.Serializable]
public class letter : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D zettel;
    public letter() {
    }
    /// <summary>
    /// OnGUI can run several times a frame, so the lookup and distance test repeat for each call.
    /// </summary>
    public virtual void OnGUI() {
        UnityEngine.Transform player = UnityEngine.GameObject.FindWithTag("Player").transform;
        if (UnityEngine.Vector3.Distance(this.transform.position, player.position) < 20
            && UnityEngine.Input.GetAxis("Jump") != 0) {
            // Without this check, every OnGUI call would restart the clip from the start.
            if (!this.audio.isPlaying) {
                this.audio.Play();
            }
            UnityEngine.GUI.DrawTexture(
                new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height),
                this.zettel
            );
        }
    }
    public virtual void Main() {

    }
}
