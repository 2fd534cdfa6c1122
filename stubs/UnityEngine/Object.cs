// Stand-in for the Unity engine (namespace UnityEngine), not a rebuilt Unity: the object model.
// GameObjects with their components and Transform, Instantiate, Destroy at the end of the frame
// and destroyed objects that compare equal to null. Player.cs runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Gone(Object o) => o is null || o.destroyed;

        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        // Takes a GameObject out of the scene, or a component off its object, at the end of the frame.
        public static void Destroy(Object obj) => Player.destroyQueue.Add(obj);

        /// <summary>
        /// Only a GameObject can be copied here; a component fails the cast, while Unity's
        /// Instantiate also takes one and returns the clone's matching component.
        /// </summary>
        public static Object Instantiate(Object original) => Instantiate(original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Player.WakeAll();
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
            {
                Player.objects.Add(this);
            }
        }

        // A prefab: an object that is not in the scene, for Instantiate to copy.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                Player.WakeAll();
            }
        }

        /// <summary>
        /// Awake waits for the next WakeAll (a scene load, Instantiate or SetActive(true)), while
        /// Unity calls Awake of a new script on an active object inside AddComponent.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        // Calls the method, private too, on each script of the object.
        public void SendMessage(string method) => SendMessage(method, new object[0]);

        internal void SendMessage(string method, params object[] args)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour script)
                {
                    Player.Call(script, method, args);
                }
            }
        }

        // Active objects of the scene only.
        public static GameObject Find(string name) => Player.scene.FirstOrDefault(g => g.name == name);

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name, true) { tag = tag, activeSelf = activeSelf };
            copy.components.Clear();
            foreach (Component c in components)
            {
                Component k = c.Copy(copy);
                copy.components.Add(k);
                if (k is Transform t)
                {
                    copy.transform = t;
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy().transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // A copy with its fields as they are, for a new object.
        internal virtual Component Copy(GameObject owner)
        {
            // A shallow copy: fields that point into the original hierarchy still point there,
            // whereas Unity's Instantiate remaps them to the matching parts of the clone.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field, so changing it calls neither OnEnable nor OnDisable, as Unity's enabled
        /// property does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Player.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Player.Call(this, methodName));

        public static void print(object message) => Debug.Log(message);
    }

    // A child follows its parent's position and rotation; setting parent keeps the local values.
    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// Unity's parent setter keeps the world position instead.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Parent scale is ignored here, unlike Unity.
            get { return parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        internal override Component Copy(GameObject owner)
        {
            Transform copy = (Transform)base.Copy(owner);
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }
}
