/*
 * An error dialog that attaches itself under the UIParent-tagged object at its origin. It wires
 * guanbi, queding and quxiao all to OnGuaiBi, which destroys it. Callers set the message text with
 * SetLabel.
 */
using UnityEngine;

public class UIForErrorMsg : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		transform.parent = GameObject.FindWithTag("UIParent").transform;
		transform.localPosition = Vector3.zero;
		
		transform.Find("guanbi").GetComponent<UIButton>().scriptWithMethodToInvoke = this;	
		// The button invokes the method by name, so this string must match OnGuaiBi exactly.
		transform.Find("guanbi").GetComponent<UIButton>().methodToInvoke = "OnGuaiBi";
		transform.Find("queding").GetComponent<UIButton>().scriptWithMethodToInvoke = this;	
		transform.Find("queding").GetComponent<UIButton>().methodToInvoke = "OnGuaiBi";
		transform.Find("quxiao").GetComponent<UIButton>().scriptWithMethodToInvoke = this;	
		transform.Find("quxiao").GetComponent<UIButton>().methodToInvoke = "OnGuaiBi";
	}
	
	private void OnGuaiBi()
	{
		Destroy(gameObject);
	}
	
	public void SetLabel(string msg)
	{
		transform.Find("Label_neirong").GetComponent<SpriteText>().Text = msg;
	}
}
