// Stand-in for the Unity engine (Unity itself can't be had here): time, input, application,
// screen, GUI and the built-in components, with only the members that src/ calls. What the engine
// would show or play is recorded and logged.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static int frameCount => Engine.frame;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public enum KeyCode
    {
        Escape,
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Engine.up.Contains(key.ToString());

        public static bool GetKey(string name) => Engine.held.Contains(name);

        public static bool GetButtonDown(string buttonName) => Engine.down.Contains(buttonName);

        public static bool GetButton(string buttonName) => Engine.held.Contains(buttonName);

        /// <summary>A held button reads 1 under its own name.</summary>
        public static float GetAxis(string axisName) =>
            Engine.held.Contains(axisName) ? 1 : Engine.axes.GetValueOrDefault(axisName);
    }

    /// <summary>There are no scenes and no browser: each call is recorded and logged.</summary>
    public static class Application
    {
        public static int loadedLevel = -1;
        public static bool quitAsked;
        public static string openedURL;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Engine.Log("LoadLevel " + index);
        }

        public static void Quit()
        {
            quitAsked = true;
            Engine.Log("Quit");
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Engine.Log("OpenURL " + url);
        }
    }

    public static class Screen
    {
        public static bool lockCursor;
        /// <summary>
        /// The screen size is fixed at 1280 by 720 here, which is the full-screen Rect the tests
        /// expect. Unity reports the actual window size.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    /// <summary>What is drawn goes to Engine.screen, this frame's screen.</summary>
    public static class GUI
    {
        /// <summary>
        /// The style is ignored and only the rectangle and text are recorded. Unity lays the label
        /// out with the style.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Engine.screen.Add($"Label {position} {text}");

        public static void DrawTexture(Rect position, Texture image) => Engine.screen.Add($"DrawTexture {position} {image}");
    }

    public class GUIStyle
    {
        public string name { get; set; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class MovieTexture : Texture
    {
        public bool loop = true;
        public bool isPlaying;

        public void Play()
        {
            if (!isPlaying)
                Engine.Log(name + " movie plays");
            isPlaying = true;
        }
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1);
        public Texture mainTexture;

        public override string ToString() => $"color {color}, mainTexture {mainTexture}";
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Collider : Component { }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        /// <summary>
        /// isPlaying stays true until Stop is called. In Unity it turns false by itself when a
        /// non-looping clip ends.
        /// </summary>
        public void Play()
        {
            Engine.Log(name + " sound plays");
            isPlaying = true;
        }

        public void Stop()
        {
            if (isPlaying)
                Engine.Log(name + " sound stops");
            isPlaying = false;
        }
    }

    /// <summary>playing holds the clip that plays, "default" for the default clip, or null.</summary>
    public class Animation : Behaviour
    {
        public string playing;

        public void Play() => Play("default");

        public void Play(string animation)
        {
            if (playing != animation)
                Engine.Log($"{name} animation {animation} plays");
            playing = animation;
        }

        public void Stop()
        {
            if (playing != null)
                Engine.Log($"{name} animation {playing} stops");
            playing = null;
        }

        public void Stop(string name)
        {
            if (playing == name)
                Stop();
        }
    }

    public class Camera : Behaviour
    {
        Matrix4x4? projection;

        /// <summary>Until set, a perspective like Unity's default: 60 degrees vertical, near 0.3, far 1000.</summary>
        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (projection == null)
                {
                    float f = 1 / System.MathF.Tan(System.MathF.PI / 6), near = 0.3f, far = 1000;
                    var p = new Matrix4x4();
                    p[0] = f * Screen.height / Screen.width;
                    p[5] = f;
                    p[10] = -(far + near) / (far - near);
                    p[14] = -2 * far * near / (far - near);
                    p[11] = -1;
                    projection = p;
                }
                return projection.Value;
            }
            set => projection = value;
        }

        /// <summary>From the transform; camera space looks down -z.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                var m = System.Numerics.Matrix4x4.Transpose(System.Numerics.Matrix4x4.CreateFromQuaternion(transform.rotation.n));
                m.M14 = transform.position.x;
                m.M24 = transform.position.y;
                m.M34 = transform.position.z;
                System.Numerics.Matrix4x4.Invert(m, out var view);
                for (int column = 0; column < 4; column++)
                    view[2, column] = -view[2, column];
                return new Matrix4x4 { m = view };
            }
        }
    }
}
