// Stand-in for Unity's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): plain C#, enough for this project's scripts to run without the engine.
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 660, 661
namespace UnityEngine
{
    public class Object
    {
        static int count;
        internal int id = ++count;
        internal bool destroyed;
        public string name;

        // As in Unity, a destroyed object tests false and equals null.
        public static implicit operator bool(Object obj) => !(obj is null) && !obj.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(GameObject obj, float t = 0)
        {
            Engine.Destroy(obj, t);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject ?? (original as Component).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only the source's own components are copied, and only shallowly. Its children are
            // left behind, and a field pointing at another of the source's components still points
            // there. Unity's Instantiate copies children and redirects such references to the
            // copy.
            foreach (var c in source.components.Skip(1))
            {
                var clone = (Component)c.MemberwiseClone();
                clone.id = ++count;
                if (clone is MonoBehaviour b)
                {
                    b.started = false;
                }
                copy.Attach(clone);
            }
            return original is GameObject ? copy as T : copy.components[source.components.IndexOf(original as Component)] as T;
        }

        // Components of type T on active scene objects.
        public static T[] FindObjectsOfType<T>()
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        public static T FindObjectOfType<T>()
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool asset;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && !asset && active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour b)
            {
                Engine.Call(b, "Awake");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            // Components of inactive children are included here; Unity's GetComponentsInChildren
            // leaves them out unless asked to include them.
            return transform.Tree().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    // Positions only: a child keeps its offset from its parent; rotation is kept as angles.
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            get { return parent is null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent is null ? value : value - parent.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Transform Find(string name)
        {
            // Only a direct child's exact name matches, whereas Unity's Find also accepts paths
            // such as a/b.
            return children.FirstOrDefault(c => c.gameObject.name == name);
        }

        public void Rotate(float x, float y, float z)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(x, y, z);
        }

        internal IEnumerable<Transform> Tree()
        {
            return children.SelectMany(c => c.Tree()).Prepend(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
