// A stand-in for the Unity engine's UI, not the engine: the text and image that the scripts set.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Image : Graphic
	{
		public float fillAmount { get; set; } = 1;
	}
}

namespace UnityScript.Lang
{
	// A stand-in for UnityScript's Array: a field type only.
	public class Array : System.Collections.ArrayList { }
}
