// Unity 引擎 UI 的替身：Text、Image、Button、Toggle、InputField、Slider、ScrollRect、Graphic 与 VertexHelper，
// 带值与事件；标脏的 Graphic 在帧末调用 OnPopulateMesh。另含 UnityEngine.Events 与几个只被 using 的命名空间。
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke(T0 arg) { foreach (UnityAction<T0> a in listeners.ToArray()) a(arg); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
}

namespace UnityEngine.UI
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color color;
        public Vector2 uv0;
    }

    public class VertexHelper
    {
        public readonly List<UIVertex> vertices = new List<UIVertex>();
        public readonly List<int> indices = new List<int>();

        public int currentVertCount { get { return vertices.Count; } }

        public void Clear()
        {
            vertices.Clear();
            indices.Clear();
        }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = vertices.Count;
            vertices.AddRange(verts);
            indices.AddRange(new[] { start, start + 1, start + 2, start + 2, start + 3, start });
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = vertices.Count;
            vertices.AddRange(verts);
            for (int i = 0; i < verts.Count; i++) indices.Add(start + i);
        }
    }

    public class Graphic : EventSystems.UIBehaviour
    {
        static readonly HashSet<Graphic> dirty = new HashSet<Graphic>();

        public Color color = Color.white;
        public bool raycastTarget = true;

        // 最近一次绘制出的网格
        public VertexHelper mesh { get; private set; }

        public RectTransform rectTransform { get { return (RectTransform)transform; } }

        public virtual void SetVerticesDirty() { dirty.Add(this); }
        /// <summary>
        /// Unity also marks layout and material dirty; here only the mesh is queued for rebuild.
        /// </summary>
        public virtual void SetAllDirty() { dirty.Add(this); }

        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }

        internal static void Rebuild()
        {
            foreach (Graphic g in new List<Graphic>(dirty))
            {
                if (g.destroyed || !g.gameObject.activeInHierarchy) continue;
                dirty.Remove(g);
                VertexHelper vh = new VertexHelper();
                g.OnPopulateMesh(vh);
                g.mesh = vh;
            }
        }
    }

    public class Text : Graphic
    {
        public string text = "";
        public FontStyle fontStyle;
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class ToggleGroup : EventSystems.UIBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        ToggleGroup toggleGroup;
        bool on;

        public ToggleGroup group
        {
            get { return toggleGroup; }
            set
            {
                toggleGroup?.toggles.Remove(this);
                toggleGroup = value;
                toggleGroup?.toggles.Add(this);
            }
        }

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (on && toggleGroup != null)
                {
                    foreach (Toggle t in toggleGroup.toggles.ToArray())
                    {
                        if (t != this) t.isOn = false;
                    }
                }
                onValueChanged.Invoke(on);
            }
        }
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }
        public SubmitEvent onEndEdit = new SubmitEvent();
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public string text = "";
        public int characterLimit;

        // 玩家在输入框里打字并结束编辑
        public void Type(string value)
        {
            text = characterLimit > 0 && value.Length > characterLimit ? value.Substring(0, characterLimit) : value;
            onValueChanged.Invoke(text);
            onEndEdit.Invoke(text);
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue;
        public float maxValue = 1f;
        public bool wholeNumbers;
        float current;

        public float value
        {
            get { return current; }
            set
            {
                float v = Math.Clamp(value, minValue, Math.Max(minValue, maxValue));
                if (wholeNumbers) v = (float)Math.Round(v);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(current);
            }
        }
    }

    public class ScrollRect : EventSystems.UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();
        /// <summary>
        /// Unity links these three positions as views of the content offset; here they are separate
        /// fields that move nothing and fire no event.
        /// </summary>
        public Vector2 normalizedPosition;
        public float verticalNormalizedPosition = 1f;
        public float horizontalNormalizedPosition;

        /// <summary>
        /// In Unity, content is an assigned reference that may be null; here it is a child named
        /// content, created on first use.
        /// </summary>
        public RectTransform content { get { return (RectTransform)transform.Find("content"); } }
    }

    public static class LayoutRebuilder
    {
        /// <summary>
        /// Empty here, while Unity recalculates the layout groups and sizes under the root at once.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
    }
}
