// Stand-in for the Unity engine's UI (UnityEngine.UI), event system (UnityEngine.EventSystems) and the
// namespaces the scripts only name in a using. Labels and images keep what scripts set, for a host to show.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => transform as RectTransform;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Named in a using only; the game has one scene and loads no other.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.Purchasing.Security
{
    /// <summary>Named in a using only; the game validates no receipts.</summary>
    public static class CrossPlatformValidator { }
}
