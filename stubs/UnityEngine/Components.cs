// Stand-in for the Unity engine (UnityEngine): plain 2D physics, renderers, animator, audio and canvas
// components. They keep what scripts set, so a host can show it; nothing is drawn or played.
using System;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        /// <summary>Multiplies gravity for this body: 0 for a body that flies.</summary>
        public float gravityScale = 1;
        /// <summary>
        /// The force is added straight to velocity in this stub, whatever the mode and with no
        /// mass, unlike Unity, where Impulse divides by mass and Force acts over the physics step.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
    }

    /// <summary>A box collider of the given size, centred on its object.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal (float minX, float minY, float maxX, float maxY) Bounds
        {
            get
            {
                Vector3 p = transform.position, s = transform.lossyScale;
                float w = Math.Abs(size.x * s.x) / 2, h = Math.Abs(size.y * s.y) / 2;
                return (p.x - w, p.y - h, p.x + w, p.y + h);
            }
        }

        internal bool Overlaps(Collider2D other)
        {
            var a = Bounds; var b = other.Bounds;
            return a.minX < b.maxX && b.minX < a.maxX && a.minY < b.maxY && b.minY < a.maxY;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
        internal Collision2D(GameObject other) { gameObject = other; }
    }

    public struct LayerMask
    {
        public int value;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D();
            float nearest = distance;
            foreach (var collider in EngineHost.ActiveColliders())
            {
                if ((layerMask & (1 << collider.gameObject.layer)) == 0) continue;
                var b = collider.Bounds;
                float enter = 0, exit = nearest;
                if (!Slab(origin.x, direction.x, b.minX, b.maxX, ref enter, ref exit) ||
                    !Slab(origin.y, direction.y, b.minY, b.maxY, ref enter, ref exit)) continue;
                nearest = enter;
                hit.collider = collider;
            }
            return hit;
        }

        static bool Slab(float start, float dir, float min, float max, ref float enter, ref float exit)
        {
            if (dir == 0) return start >= min && start <= max;
            float t1 = (min - start) / dir, t2 = (max - start) / dir;
            enter = Math.Max(enter, Math.Min(t1, t2));
            exit = Math.Min(exit, Math.Max(t1, t2));
            return enter <= exit;
        }
    }

    public class Material
    {
        /// <summary>The last colour set as "_Color".</summary>
        public Color color = Color.white;
        public void SetColor(string name, Color value) { if (name == "_Color") color = value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer { }

    public class Animator : Behaviour
    {
        /// <summary>The name of the state last played, for a host to show; a disabled Animator plays nothing.</summary>
        public string playedState { get; private set; }
        public void Play(string stateName, int layer, float normalizedTime) { if (enabled) playedState = stateName; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // The camera is ignored and the result is always true here, unlike Unity, which
            // projects the point through the camera and returns false when it misses the
            // rectangle's plane.
            localPoint = rect.InverseTransformPoint(screenPoint);
            return true;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The attribute does nothing in this stub, unlike Unity, which adds the required component
        /// when the script is added.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}
