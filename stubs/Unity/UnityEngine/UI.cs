// Stand-in for Unity's UI components that the game's scripts use: Text, Image and ScrollRect,
// holding the state that the player shows on its screen.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.black;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
        public Color color = Color.white;
    }

    public class ScrollRect : Behaviour
    {
        public bool vertical = true;
    }
}
