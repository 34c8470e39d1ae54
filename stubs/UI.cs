// Plain stand-in for Unity UI (UnityEngine.UI), so the game's scripts run without Unity.
// Each element keeps what it was told; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;

        /// <summary>
        /// The Image on the button's object, which draws it.
        /// </summary>
        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }
}
