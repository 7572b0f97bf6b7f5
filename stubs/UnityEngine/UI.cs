// Stand-in for Unity's engine components (Animator, AudioSource, colliders) and UI (UnityEngine.UI): plain
// state holders present on every GameObject; nothing is drawn. Not Unity.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public void Play() { /* nothing is heard: there are no sound files */ }
    }
    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : Behaviour
    {
        public Color color = Color.white;
        public void SetNativeSize() { /* nothing is drawn: a placeholder sprite has no size to take */ }
    }
    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }
    public class Text : Graphic
    {
        public string text = "";
    }
    public abstract class Selectable : Behaviour { public bool interactable = true; }
    public class Button : Selectable { }
    public class InputField : Selectable
    {
        string _text = "";
        public string text { get { return _text; } set { _text = value ?? ""; } }
    }
    public class ScrollRect : Behaviour { }
}
