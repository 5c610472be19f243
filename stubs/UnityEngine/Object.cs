// Stand-in for the Unity engine: objects, components and transforms. Not the engine's own code;
// transforms carry position and rotation down to children, and scale stays with its object.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        internal virtual bool alive => !destroyed;

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || !a.alive, bNull = b is null || !b.alive;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Only a GameObject is accepted: a component throws InvalidCastException here, where Unity
        /// removes just that component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Engine.Destroy((GameObject)obj, t);
        /// <summary>
        /// A component throws here too; Unity keeps the component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only GameObjects can be cloned here; Unity also clones a component by copying its
            // GameObject and returns the copied component.
            return (T)(Object)Engine.Clone((GameObject)(Object)original, position, rotation);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; } = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool inScene;
        internal bool keep;
        internal int destroyFrame = int.MaxValue;

        public GameObject(string name) : this(name, null, true) { }
        // Stand-in only: a child of parent, in the scene or in a prefab as its parent is.
        public GameObject(string name, GameObject parent) : this(name, parent, parent.inScene) { }
        internal GameObject(string name, GameObject parent, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            Attach(transform);
            if (parent is not null)
            {
                transform.SetParent(parent.transform);
            }
            if (inScene)
            {
                Engine.objects.Add(this);
            }
        }

        /// <summary>
        /// The first object made with exactly this name is returned; unlike Unity, a path with "/"
        /// is not followed.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

        // Stand-in only, as the editor adds components; Awake runs at once in the scene.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            if (inScene && component is MonoBehaviour behaviour)
            {
                Engine.Wake(behaviour);
            }
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool alive => !gameObject.destroyed;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        internal Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 up => rotation * Vector3.up;

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                SetParent(value);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        internal void SetParent(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        public void Rotate(Vector3 eulerAngles)
        {
            localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        }
    }
}
