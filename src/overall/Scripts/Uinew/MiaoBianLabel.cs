/*
 * Wraps a set of child labels. Setting Text writes to every CLUILabel below it, while reading Text
 * and both sides of NormalColor use only the NormalLabel child.
 */
using UnityEngine;

public class MiaoBianLabel : MonoBehaviour {

	public string Text
	{
		get
		{
			return transform.Find("NormalLabel").GetComponent<CLUILabel>().Text;
		}
		set
		{
			foreach(CLUILabel label in GetComponentsInChildren<CLUILabel>())
			{
				label.Text = value;
			}
		}
	}
	
	public CLUILabel.Enum_NormalColor NormalColor
	{
		get
		{
			return transform.Find("NormalLabel").GetComponent<CLUILabel>().NormalColor;
		}
		set
		{
			transform.Find("NormalLabel").GetComponent<CLUILabel>().NormalColor = value;
		}
	}
}
