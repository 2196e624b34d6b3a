// Stand-in for the Unity engine's built-in components: physics, rendering, animation, audio and UI.
namespace UnityEngine
{
    public enum ForceMode2D
    {
        Impulse
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            // Mode and mass are ignored: the force is added straight to velocity, which matches
            // Unity's Impulse only for a body of mass 1.
            velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
        public Collider2D collider;
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class Font : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
        public Font font;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour
    {
        public Color color;
    }

    public class GridLayoutGroup : Behaviour
    {
    }
}
