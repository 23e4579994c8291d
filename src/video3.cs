/// <summary>
/// Every OnGUI call draws movieTexture across the full screen, turns off its looping, and plays the
/// movie on this renderer's material.
/// </summary>
[System.Serializable]
public class video3 : UnityEngine.MonoBehaviour {
    public UnityEngine.MovieTexture movieTexture;
    public video3() {
    }
    public virtual void OnGUI() {
        UnityEngine.GUI.DrawTexture(
            new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height),
            movieTexture
        );
        movieTexture.loop = false;
        ((UnityEngine.MovieTexture) this.renderer.material.mainTexture).Play();
    }
    public virtual void Main() {

    }
}
