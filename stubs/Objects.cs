// Stand-in for the game engine (UnityEngine): objects, game objects, components, behaviours and
// transforms, with only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// An object counts as false, and as equal to null, once it is destroyed.
        /// </summary>
        public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;

        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object obj ? this == obj : other == null && !this;

        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        /// <summary>
        /// Copies the object with its children and components; the copy is of the original's kind.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component component ? component.gameObject : (GameObject)original;
            GameObject copy = source.Copy();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return original is Component ? copy.GetComponent(original.GetType()) : copy;
        }

        /// <summary>
        /// Destroys at the end of the frame, or once the given seconds of game time have passed.
        /// </summary>
        public static void Destroy(Object obj, float seconds = 0)
        {
            Host.Doom(obj, Time.time + seconds);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// A name left out gives "GameObject" in this stub, where Unity names a new GameObject()
        /// "New Game Object".
        /// </summary>
        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";

        public Transform transform { get; }

        public GameObject gameObject => this;

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public Collider collider => GetComponent<Collider>();

        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public Renderer renderer => GetComponent<Renderer>();

        public AudioSource audio => GetComponent<AudioSource>();

        public GUIText guiText => GetComponent<GUIText>();

        public GUITexture guiTexture => GetComponent<GUITexture>();

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub; Unity's SetActive also calls OnEnable or
            // OnDisable on the object's scripts as it turns on or off.
            activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null)
                    AddComponent(required.type);
            // Unity runs the new script's Awake inside AddComponent; here the instance is only
            // built with its parameterless constructor and added, with no call into it.
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(c => !c.destroyed && type.IsInstanceOfType(c));

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>
        /// Calls the method of that name, public or not, on each script of an active object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
                return;
            foreach (Component component in components.ToArray())
                if (component is MonoBehaviour behaviour && !behaviour.destroyed)
                    Host.Call(behaviour, methodName, value);
        }

        /// <summary>
        /// Only a whole-name match counts in this stub, while Unity's GameObject.Find also takes a
        /// path such as "Parent/Child".
        /// </summary>
        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// A tag that is not defined just finds nothing (null) here, and the array version below
        /// gives an empty array, unlike Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();

        internal GameObject Copy()
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(this, null, map);
            foreach (Object made in map.Values)
                if (made is MonoBehaviour behaviour)
                    Remap(behaviour, map);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component component in source.components)
            {
                if (component is Transform || component.destroyed)
                    continue;
                Component made = component.Copy();
                made.gameObject = copy;
                copy.components.Add(made);
                map[component] = made;
            }
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>
        /// Points a copied script's references to parts of the original at the same parts of the copy.
        /// </summary>
        static void Remap(MonoBehaviour behaviour, Dictionary<Object, Object> map)
        {
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(behaviour);
                    if (value is Object obj && map.TryGetValue(obj, out Object made))
                        field.SetValue(behaviour, made);
                    else if (value is Object[] array)
                    {
                        var copied = (Object[])array.Clone();
                        for (int i = 0; i < copied.Length; i++)
                            if (copied[i] != null && map.TryGetValue(copied[i], out Object item))
                                copied[i] = item;
                        field.SetValue(behaviour, copied);
                    }
                }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag => gameObject.tag;

        public Collider collider => gameObject.collider;

        public Rigidbody rigidbody => gameObject.rigidbody;

        public Renderer renderer => gameObject.renderer;

        public AudioSource audio => gameObject.audio;

        public GUIText guiText => gameObject.guiText;

        public GUITexture guiTexture => gameObject.guiTexture;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component Copy()
        {
            var copy = (Component)MemberwiseClone();
            copy.destroyed = false;
            return copy;
        }

        /// <summary>
        /// The engine's own work on this component each frame (animation, bodies).
        /// </summary>
        internal virtual void Step(float deltaTime)
        {
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain stored flag in this stub: setting it calls nothing, whereas changing enabled in
        /// Unity runs OnEnable or OnDisable on the script.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);

        public Coroutine StartCoroutine(string methodName)
        {
            Host.Call(this, methodName, null);
            return new Coroutine();
        }

        public void StopCoroutine(string methodName) => Host.StopRoutines(this, methodName);

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        /// <summary>
        /// A new parent keeps the object where it stands in the world.
        /// </summary>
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

        /// <summary>
        /// Parent scale is left out of this world position: a child at localPosition (1, 0, 0)
        /// under an unrotated parent at the origin with scale 2 stands at (1, 0, 0) here but at (2,
        /// 0, 0) in Unity, which scales localPosition by the parents before rotating it.
        /// </summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }

        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        /// <summary>
        /// Only direct children with exactly that name match here; Unity's Transform.Find also
        /// follows paths such as "Arm/Hand" down the hierarchy.
        /// </summary>
        public Transform Find(string name) => children.Find(c => c.name == name && !c.destroyed);

        public void Rotate(Vector3 eulerAngles, Space relativeTo = Space.Self)
        {
            if (relativeTo == Space.Self)
                localRotation = localRotation * Quaternion.Euler(eulerAngles);
            else
                rotation = Quaternion.Euler(eulerAngles) * rotation;
        }

        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            position += relativeTo == Space.Self ? TransformDirection(translation) : translation;
        }

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        internal void SetParent(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
