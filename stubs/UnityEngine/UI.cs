// Stand-in for Unity's engine components (Animator, AudioSource, colliders) and UI (UnityEngine.UI): plain
// state holders present on every GameObject; nothing is drawn. Not Unity.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetTrigger(string n) { parameters[n] = true; }
        public void SetBool(string n, bool v) { parameters[n] = v; }
        public void SetInteger(string n, int v) { parameters[n] = v; }
        public void SetFloat(string n, float v) { parameters[n] = v; }
        public void Play(string state) { parameters["state"] = state; }
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop, mute;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { }
    }
    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }
    public class BoxCollider2D : Collider { }
    public class SpriteRenderer : Behaviour { public Sprite sprite; public Color color = Color.white; public int sortingOrder; }
    public class Canvas : Behaviour { public int sortingOrder; }
    public class CanvasGroup : Component { public float alpha = 1f; public bool interactable = true, blocksRaycasts = true; }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction a) { calls.Add(a); }
        public void RemoveListener(UnityAction a) { calls.Remove(a); }
        public void RemoveAllListeners() { calls.Clear(); }
        public void Invoke() { foreach (var c in calls.ToArray()) c(); }
    }
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> a) { calls.Add(a); }
        public void RemoveAllListeners() { calls.Clear(); }
        public void Invoke(T0 v) { foreach (var c in calls.ToArray()) c(v); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public abstract class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        public Material material;
        public void SetNativeSize() { }
    }
    public class Image : Graphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Sprite sprite;
        public Sprite overrideSprite { get { return sprite; } set { sprite = value; } }
        public float fillAmount = 1f;
        public Type type;
        public bool preserveAspect;
    }
    public class RawImage : Graphic { }
    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public Font font;
        public TextAnchor alignment;
    }
    public abstract class Selectable : Behaviour { public bool interactable = true; }
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
    public class Toggle : Selectable { public bool isOn; }
    public class Slider : Selectable { public float value, minValue, maxValue = 1f; }
    public class Scrollbar : Selectable { public float value, size = 1f; }
    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        string _text = "";
        public string text { get { return _text; } set { _text = value ?? ""; } }
        public int characterLimit;
        public Text textComponent;
        public SubmitEvent onEndEdit = new SubmitEvent();
    }
    public class ScrollRect : Behaviour
    {
        public RectTransform content;
        public bool horizontal, vertical = true;
        public float verticalNormalizedPosition = 1f, horizontalNormalizedPosition;
        public Vector2 normalizedPosition;
        public Vector2 velocity;
    }
    public class GridLayoutGroup : Behaviour { public Vector2 cellSize, spacing; }
    public class ContentSizeFitter : Behaviour { }
}

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}

namespace UnityEngine.Serialization
{
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : System.Attribute { public FormerlySerializedAsAttribute(string old) { } }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
}
