// Stand-in for the Unity engine's UI components: each keeps the value it shows; the host's show
// command prints them.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Scrollbar : Behaviour
	{
		public float value;
	}

	// A property, so that the host can set what the player picks with "click Dropdown set_value N".
	public class Dropdown : Behaviour
	{
		public int value { get; set; }
	}
}
