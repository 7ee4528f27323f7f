// Stand-in for Unity's UI package (UnityEngine.UI), not the package: the text and button state that
// the game's scripts set, printed when it changes. Nothing is drawn.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string value = "";
		public string text
		{
			get { return value; }
			set
			{
				if (this.value != value)
					Engine.Print(gameObject.name + " text: " + value);
				this.value = value;
			}
		}
	}

	public class Selectable : Component
	{
		bool on = true;
		public bool interactable
		{
			get { return on; }
			set
			{
				if (on != value)
					Engine.Print(gameObject.name + (value ? " interactable" : " not interactable"));
				on = value;
			}
		}
	}
}
