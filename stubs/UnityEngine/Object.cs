// Stand-in for Unity's Object, Component and MonoBehaviour.
using System;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>A destroyed object compares equal to null and is false as a bool.</summary>
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Only a GameObject can be cloned here, and passing a component fails the cast, while
        /// Unity clones the component's GameObject and returns the copied component.
        /// </summary>
        public static Object Instantiate(Object original) => Instantiate(original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = GameObject.Clone((GameObject)original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.AwakeAll();
            return copy;
        }
        /// <summary>Takes effect at the end of the frame, t seconds of game time later.</summary>
        public static void Destroy(Object obj, float t = 0) => Engine.destroys.Add((obj, Time.time + t));
        public static void DestroyImmediate(Object obj) => obj.Kill();
        public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).transform.root.gameObject.kept = true;
        /// <summary>
        /// Neither this nor the overrides in Component and GameObject send OnDestroy, unlike Unity,
        /// which calls OnDestroy on a destroyed script that had been awakened.
        /// </summary>
        internal virtual void Kill() => destroyed = true;
    }

    public class Component : Object
    {
        GameObject owner;
        internal bool awoken;

        /// <summary>As in Unity, reading it from a destroyed component throws.</summary>
        public GameObject gameObject
        {
            get => destroyed ? throw new MissingReferenceException(GetType().Name + " has been destroyed") : owner;
            internal set => owner = value;
        }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal void DoAwake()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
        }
        internal void Call(string method)
        {
            MethodInfo m = Engine.Method(GetType(), method);
            if (m != null)
            {
                Engine.Call(this, m, null);
            }
        }
        internal override void Kill()
        {
            destroyed = true;
            owner.components.Remove(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls the method, of any access, after time seconds of game time.</summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
    }

    public class MissingReferenceException(string message) : Exception(message) { }

    public class ContextMenuAttribute : Attribute
    {
        public ContextMenuAttribute(string itemName) { }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
