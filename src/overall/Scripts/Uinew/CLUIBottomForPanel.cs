/*
 * At start, sizes the bantouming child's button and collider to twice the screen width and height,
 * then fades the whole object in.
 */
using UnityEngine;

public class CLUIBottomForPanel : MonoBehaviour {
	
	private void Start()
	{
		transform.Find("bantouming").GetComponent<UIButton>().SetSize(Screen.width*2,Screen.height*2);
		transform.Find("bantouming").GetComponent<BoxCollider>().size =new Vector3(Screen.width*2,Screen.height*2,0);
		GUIUtils.PlayFadeInAni(gameObject);
	}
}
