// Stand-in for the Unity engine (Unity itself can't be had here): objects, components and
// behaviours, with only the members that src/ and its host call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Clones original's GameObject with a copy of each component into the scene and returns
        /// the clone's counterpart of original.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var clone = new GameObject(source.name + "(Clone)", false) { tag = source.tag, active = source.active };
            clone.components.Clear();
            foreach (var component in source.components)
            {
                // The copy is shallow, so its reference fields still point where the original's
                // did, even at the original object's own components. Unity's Instantiate points
                // such inner references at the clone.
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                if (copy is Behaviour behaviour)
                    behaviour.started = false;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Log("Instantiate " + clone.name);
            Engine.Add(clone);
            return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
        }

        /// <summary>Removes obj at the end of the frame in which t seconds of game time have passed.</summary>
        public static void Destroy(Object obj, float t = 0)
        {
            Engine.destroys.Add((obj, Engine.time + t));
        }

        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        internal bool scene;
        public readonly List<Component> components = new List<Component>();

        /// <summary>
        /// With scene false the object stays outside Engine.objects and gets no Awake. Unity's
        /// constructor has no such argument and always puts the object in the scene.
        /// </summary>
        public GameObject(string name, bool scene = true)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            if (scene)
                Engine.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (scene)
                Engine.Call(component, "Awake");
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// A tag that no object carries gives null here. Unity instead throws for a tag that is not
        /// defined in its tag list.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.Find(g => g.active && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public Collider collider => GetComponent(typeof(Collider)) as Collider;
        public AudioSource audio => GetComponent(typeof(AudioSource)) as AudioSource;
        public Animation animation => GetComponent(typeof(Animation)) as Animation;
        public Camera camera => GetComponent(typeof(Camera)) as Camera;
        public Light light => GetComponent(typeof(Light)) as Light;
        public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public Component GetComponent(string type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        internal bool started;

        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs routine up to its first yield now, and on from there as the frames go.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            if (Engine.Step(coroutine))
                Engine.coroutines.Add(coroutine);
            return coroutine;
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double due;
        internal int frame;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward
        {
            get => rotation * Vector3.forward;
            set => rotation = Quaternion.LookRotation(value);
        }

        public void Translate(Vector3 translation) => position = position + rotation * translation;

        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
    }
}
