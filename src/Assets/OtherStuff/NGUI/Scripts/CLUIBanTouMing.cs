/*
 * At start, resets the scale to one, sizes the button and box collider to four times the screen
 * width and height, then fades the whole object in.
 */
using UnityEngine;

public class CLUIBanTouMing : MonoBehaviour {

	public void Start()
	{
		this.transform.localScale = Vector3.one;	
		GetComponent<UIButton>().SetSize(Screen.width*4,Screen.height*4);
		GetComponent<BoxCollider>().size =new Vector3(Screen.width*4,Screen.height*4,0);
		GUIUtils.PlayFadeInAni(gameObject);
	}
}
