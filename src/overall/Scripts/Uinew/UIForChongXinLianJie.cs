/*
 * A dialog that attaches itself under the UIParent-tagged object, points both its queding and
 * guanbi buttons at OnQueDing, and shows a fixed message. Confirming plays a click sound and sends
 * a new UserLogin built from the stored username and password. It sends it through the GameLogic
 * on the Main-tagged object, then destroys the dialog.
 */
using UnityEngine;

public class UIForChongXinLianJie : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		transform.parent = GameObject.FindWithTag("UIParent").transform;
		transform.localPosition = Vector3.zero;
		
		transform.Find("queding").GetComponent<UIButton>().scriptWithMethodToInvoke = this;	
		transform.Find("queding").GetComponent<UIButton>().methodToInvoke = "OnQueDing";	
		transform.Find("guanbi").GetComponent<UIButton>().scriptWithMethodToInvoke = this;	
		// Both buttons take the same path, so closing the dialog also logs in again.
		transform.Find("guanbi").GetComponent<UIButton>().methodToInvoke = "OnQueDing";	
		
		transform.Find("Label_neirong").GetComponent<SpriteText>().Text = "主公，我们的连接被敌军破坏了，请刷新游戏！";
	}
	
	private void OnQueDing()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");// btn声音
		GameObject.FindWithTag("Main").GetComponent<GameLogic>().SendMsg(new UserManager.UserLogin(GamePlayer.Instance.users.username, GamePlayer.Instance.users.password));
		Destroy(gameObject);
	}
}
