// Stand-in for UnityEngine.Transform and RectTransform: a child follows its parent's position, rotation and scale.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        public Transform parent;
        private readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.TransformPoint(localPosition);
            set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : parent.rotation.Inverse() * value;
        }

        public Vector3 right => rotation * Vector3.right;

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 local = localPosition + localRotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
            return parent == null ? local : parent.TransformPoint(local);
        }

        private Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = localRotation.Inverse() * ((parent == null ? point : parent.InverseTransformPoint(point)) - localPosition);
            return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
            // Only world position and rotation are restored. Unity's SetParent with
            // worldPositionStays also adjusts localScale to keep the world scale, but here
            // localScale stays unchanged.
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        public void SetSiblingIndex(int index)
        {
            // A transform with no parent throws NullReferenceException here, unlike Unity, where
            // root objects are ordered among the scene roots.
            parent.children.Remove(this);
            parent.children.Insert(index, this);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal IEnumerable<Transform> Hierarchy() => new[] { this }.Concat(children.SelectMany(child => child.Hierarchy()));
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }
}
