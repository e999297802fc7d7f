// Stand-in for Unity's Transform and RectTransform.
// A child moves with its parent; rotation and scale take no part in that sum.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        Vector3 euler;
        internal List<Transform> children = new();

        Transform parentTransform;

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value);
        }
        public Transform root => parent == null ? this : parent.root;
        public int childCount => children.Count;
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
        /// <summary>Each angle is kept within 0 to 360.</summary>
        public Vector3 localEulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }
        public Quaternion rotation
        {
            // Gives only the local angles and ignores the parent, whereas Unity's rotation is the
            // world rotation.
            get => new() { eulerAngles = euler };
            set => localEulerAngles = value.eulerAngles;
        }

        public void SetParent(Transform p)
        {
            Vector3 world = position;
            Link(p);
            position = world;
        }
        public void Rotate(float xAngle, float yAngle, float zAngle) => localEulerAngles += new Vector3(xAngle, yAngle, zAngle);
        /// <summary>
        /// Moves along world axes whatever the rotation; Unity's Translate without a Space moves
        /// along the object's own axes.
        /// </summary>
        public void Translate(Vector3 translation) => position += translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        internal void Link(Transform p)
        {
            parent?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
        }
        internal virtual void CopyState(Transform from) => (localPosition, euler, localScale) = (from.localPosition, from.euler, from.localScale);
        internal void TakeOver(Transform old)
        {
            CopyState(old);
            (parentTransform, children) = (old.parent, old.children);
            if (parent != null)
            {
                parent.children[parent.children.IndexOf(old)] = this;
            }
            children.ForEach(c => c.parentTransform = this);
        }
        static float Wrap(float angle) => (angle % 360 + 360) % 360;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition
        {
            get => new(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
        internal override void CopyState(Transform from)
        {
            base.CopyState(from);
            sizeDelta = (from as RectTransform)?.sizeDelta ?? sizeDelta;
        }
    }
}
