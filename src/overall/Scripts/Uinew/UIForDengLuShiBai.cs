/*
 * A dialog that attaches itself under the UIParent-tagged object. Its queding button sets the
 * player's game state to NoLogin and destroys the dialog.
 */
using UnityEngine;

public class UIForDengLuShiBai : MonoBehaviour {

	void Start () {
		
		transform.parent = GameObject.FindWithTag("UIParent").transform;
		transform.localPosition = Vector3.zero;
		
		transform.Find("queding").GetComponent<UIButton>().scriptWithMethodToInvoke = this;	
		transform.Find("queding").GetComponent<UIButton>().methodToInvoke = "OnQueDing";	
	}
	
	private void OnQueDing()
	{
		GamePlayer.Instance.gameState = GameState.NoLogin;
		Destroy(gameObject);
	}
}
