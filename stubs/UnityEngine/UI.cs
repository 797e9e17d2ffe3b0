// Stand-in for Unity's UI components (Unity is not rebuilt): a label's text and colour, an image's
// sprite; the host prints them.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
