// A plain stand-in for the Unity engine's UI module: only the members that the code calls.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount;
        public Color color = Color.white;
    }

    public class Text : Component
    {
        public string text = "";
    }
}
