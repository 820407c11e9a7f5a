// Stand-in for Unity's UI (not Unity): the values that the screens show.
using System;

namespace UnityEngine.UI
{
	/// <summary>
	/// A label.
	/// </summary>
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	/// <summary>
	/// A picture with a tint.
	/// </summary>
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	/// <summary>
	/// A bar from 0 to 1.
	/// </summary>
	public class Slider : Behaviour
	{
		public float value;
	}

	/// <summary>
	/// A list of choices; onValueChanged is what the scene wires to a pick.
	/// </summary>
	public class Dropdown : Behaviour
	{
		public int value;
		public Action onValueChanged;
	}
}
