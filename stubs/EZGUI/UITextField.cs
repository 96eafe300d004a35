// Stands in for EZ GUI's UITextField: an input box whose Text the host sets when a person types.
using UnityEngine;

public class UITextField : SpriteRoot
{
	public string text = "";

	public string Text
	{
		get { return text; }
		set { text = value; }
	}
}
