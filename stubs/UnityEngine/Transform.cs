// Stands in for Unity's Transform: parent and children, local and world position, rotation and scale, Find.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each transform's pose as local position, rotation and scale relative to its parent,
    /// and rebuilds world values on each read by composing up the parent chain, with nothing
    /// cached. Assigning parent recomputes the local values so the world pose stays put, while
    /// SetParentLocal only relinks the children lists and keeps the local values. Find walks a
    /// slash-separated path one child level at a time.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition = Vector3.zero;
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set
            {
                Vector3 pos = position;
                Quaternion rot = rotation;
                Vector3 scale = lossyScale;
                if (parentT != null) parentT.children.Remove(this);
                parentT = value;
                if (value != null) value.children.Add(this);
                position = pos;
                rotation = rot;
                Vector3 ps = value == null ? Vector3.one : value.lossyScale;
                localScale = new Vector3(ps.x == 0 ? localScale.x : scale.x / ps.x,
                                         ps.y == 0 ? localScale.y : scale.y / ps.y,
                                         ps.z == 0 ? localScale.z : scale.z / ps.z);
                if (value != null && value.gameObject.activeInHierarchy) Runtime.WakeSubtree(gameObject);
            }
        }

        // Re-parents without touching the local values (used when building hierarchies).
        internal void SetParentLocal(Transform p)
        {
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
        }

        public Transform root { get { return parentT == null ? this : parentT.root; } }
        public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }

        internal Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

        public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

        // Turns the forward axis toward the point, keeping up as the world's up.
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            double yaw = System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI;
            double pitch = -System.Math.Atan2(d.y, System.Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / System.Math.PI;
            rotation = Quaternion.Euler((float)pitch, (float)yaw, 0);
        }

        internal Vector3 TransformPoint(Vector3 p)
        {
            return position + rotation * Vector3.Scale(lossyScale, p);
        }

        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
        }

        // On what the editor made, a missing child is one the editor would have made: it is created.
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.name == part) { next = c; break; }
                if (next == null)
                {
                    if (!gameObject.editorMade) return null;
                    GameObject made = new GameObject(part, false);
                    made.editorMade = true;
                    made.layer = t.gameObject.layer;
                    made.transform.SetParentLocal(t);
                    next = made.transform;
                }
                t = next;
            }
            return t;
        }

        public Transform FindChild(string name) { return Find(name); }
    }
}
