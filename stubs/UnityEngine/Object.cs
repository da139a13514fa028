// Unity 引擎的替身：对象、组件、变换层级（GameObject / Component / Transform / MonoBehaviour）。
// 场景与预制件不写：添加组件时，序列化的组件或 GameObject 字段为空就补一个以字段命名的子节点。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute() { }
        public SpaceAttribute(float height) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original is Component c ? c.gameObject : original as GameObject;
            // Unity clones the whole hierarchy and copies serialized field values, but here only
            // the source's component types are re-added, with fresh field values and no children.
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.activeSelf = source.activeSelf;
            foreach (Component comp in source.components)
            {
                if (comp is Transform) continue;
                copy.AddComponent(comp.GetType());
            }
            if (original is GameObject) return copy as T;
            if (original is Transform) return copy.transform as T;
            return copy.GetComponent(original.GetType()) as T;
        }

        public static void Destroy(Object obj)
        {
            // Destruction here is immediate, while Unity defers it to the end of the frame;
            // children stay attached and are not marked destroyed, unlike Unity, which destroys
            // them too.
            if (obj is Component comp && !(obj is Transform))
            {
                comp.destroyed = true;
                comp.gameObject.components.Remove(comp);
                return;
            }
            GameObject go = obj as GameObject ?? ((Transform)obj).gameObject;
            go.SetActive(false);
            go.transform.SetParent(null);
            EngineLoop.roots.Remove(go);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
        }

        /// <summary>
        /// Unity also appends the object's type in parentheses; here only the name is returned.
        /// </summary>
        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            // Every GameObject here gets a RectTransform, where Unity creates a plain Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            EngineLoop.roots.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            bool now = activeInHierarchy;
            if (was != now) EngineLoop.ActiveChanged(this, now);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes<RequireComponent>(true))
            {
                if (GetComponent(req.type) == null) AddComponent(req.type);
            }
            Component comp = (Component)Activator.CreateInstance(type, true);
            comp.gameObject = this;
            comp.name = name;
            components.Add(comp);
            EngineLoop.FillSerializedFields(comp);
            if (comp is MonoBehaviour mb && activeInHierarchy) EngineLoop.Wake(mb);
            return comp;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public Component GetComponent(Type type)
        {
            foreach (Component comp in components)
            {
                if (type.IsInstanceOfType(comp)) return comp;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        // 替身：没有该组件的对象上取组件时补一个
        public T GetComponent<T>()
        {
            Component comp = gameObject.GetComponent(typeof(T));
            if (comp == null && typeof(Component).IsAssignableFrom(typeof(T))) comp = gameObject.AddComponent(typeof(T));
            return (T)(object)comp;
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type) ?? gameObject.AddComponent(type);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            EngineLoop.StopCoroutines(this);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentNode;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = Vector3.one;
        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return parentNode; }
            set { SetParent(value); }
        }

        public Vector3 position
        {
            // World position here is only the sum of local positions up the parent chain; Unity
            // also applies parent rotation and scale.
            get { return parentNode == null ? localPosition : parentNode.position + localPosition; }
            set { localPosition = parentNode == null ? value : value - parentNode.position; }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            bool was = gameObject.activeInHierarchy;
            if (parentNode != null) parentNode.children.Remove(this);
            else EngineLoop.roots.Remove(gameObject);
            parentNode = newParent;
            if (newParent != null) newParent.children.Add(this);
            else if (!gameObject.destroyed) EngineLoop.roots.Add(gameObject);
            bool now = gameObject.activeInHierarchy;
            if (was != now) EngineLoop.ActiveChanged(gameObject, now);
        }

        public void SetAsLastSibling()
        {
            List<Transform> list = parentNode?.children;
            if (list == null) return;
            list.Remove(this);
            list.Add(this);
        }

        public void SetAsFirstSibling()
        {
            List<Transform> list = parentNode?.children;
            if (list == null) return;
            list.Remove(this);
            list.Insert(0, this);
        }

        // 替身：路径上缺少的节点按名字补出来
        public Transform Find(string path)
        {
            Transform cur = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = cur.children.FirstOrDefault(t => t.gameObject.name == part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(cur);
                }
                cur = next;
            }
            return cur;
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        public Vector2 anchoredPosition;
        public Vector2 sizeDelta = new Vector2(100, 100);

        /// <summary>
        /// Unity derives rect from pivot and anchors; here it always starts at the origin and takes
        /// sizeDelta as its size.
        /// </summary>
        public Rect rect { get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); } }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            if (axis == Axis.Horizontal) sizeDelta.x = size; else sizeDelta.y = size;
        }
    }
}
