// Stand-in for the Unity engine (not the engine itself): the UI types that the game's scripts use,
// and one empty placeholder type for each other namespace that a script names in a using.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic { }

    /// <summary>The host calls a button's handler, only while it is interactable, as Unity's Button does.</summary>
    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser { }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform { }
}
