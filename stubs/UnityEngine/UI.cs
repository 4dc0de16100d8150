// Stand-in for the Unity engine: the UI components that the scripts read and change.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
    }

    public class Text : Component
    {
        public string text = "";
    }
}
