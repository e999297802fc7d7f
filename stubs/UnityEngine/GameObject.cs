// Stand-in for Unity's GameObject.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; private set; } = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new();
        internal bool kept;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            Attach(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only Awake runs on activation here, while Unity also sends OnEnable, and OnDisable when
        /// deactivating.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            AwakeAll();
        }

        /// <summary>Awake runs at once on an active object; a Graphic gets a RectTransform.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            if (component is UI.Graphic && transform is not RectTransform)
            {
                UseRectTransform();
            }
            Attach(component);
            if (activeInHierarchy)
            {
                component.DoAwake();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A name containing a slash is compared here as one whole name, while Unity reads it as a
        /// path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>Calls the method, of any access, on each component that has it; with value when it takes a parameter.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = Engine.Method(c.GetType(), methodName);
                if (m != null && !c.destroyed)
                {
                    received = true;
                    Engine.Call(c, m, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal void AwakeAll()
        {
            if (activeInHierarchy)
            {
                components.ToList().ForEach(c => c.DoAwake());
                transform.children.ToList().ForEach(c => c.gameObject.AwakeAll());
            }
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        void UseRectTransform()
        {
            RectTransform rect = new() { gameObject = this };
            rect.TakeOver(transform);
            components[0] = transform = rect;
        }

        internal override void Kill()
        {
            if (!destroyed)
            {
                destroyed = true;
                components.ForEach(c => c.destroyed = true);
                transform.children.ToList().ForEach(c => c.gameObject.Kill());
                transform.Link(null);
                Engine.objects.Remove(this);
            }
        }

        /// <summary>
        /// Copies the hierarchy and its components' public fields; references into it point at the copies.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new();
            GameObject copy = original.Copy(map);
            copy.name += "(Clone)";
            foreach (Component c in map.Values.OfType<Component>())
            {
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object twin))
                    {
                        f.SetValue(c, twin);
                    }
                }
            }
            return copy;
        }

        GameObject Copy(Dictionary<Object, Object> map)
        {
            GameObject copy = new(name) { tag = tag, activeSelf = activeSelf };
            if (transform is RectTransform)
            {
                copy.UseRectTransform();
            }
            copy.transform.CopyState(transform);
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component c in components.Skip(1))
            {
                Component twin = (Component)Activator.CreateInstance(c.GetType());
                // Every public instance field is copied, whatever its type, and no private field
                // is copied, whereas Unity's Instantiate copies the serialized fields, including
                // private ones marked SerializeField.
                c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).ToList().ForEach(f => f.SetValue(twin, f.GetValue(c)));
                copy.Attach(twin);
                map[c] = twin;
            }
            transform.children.ForEach(c => c.gameObject.Copy(map).transform.Link(copy.transform));
            return copy;
        }
    }
}
