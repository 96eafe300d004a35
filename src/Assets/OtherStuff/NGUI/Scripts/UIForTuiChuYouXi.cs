/*
 * A confirmation panel that sets a flag on GamePlayer for as long as it exists and quits the
 * application when confirmed.
 */
using UnityEngine;


public class UIForTuiChuYouXi : UIForConfirm {

	public override void Initialize()
	{
		base.Initialize();
		GamePlayer.Instance.hadTuiChuYouXiPanel = true;
		GetSprite<CLUILabel>("Label_neirong").Text = "你确定要退出游戏么？";
	}
	
	private void OnQueDing ()
	{
		// The queding button reaches this private method by name, because UIForConfirm.InitButton
		// wires it to OnQueDing.
		Application.Quit();
		OnGuanBi ();
	}
	
	private void OnDestroy()
	{
		// Clears the flag that Initialize set, so the flag follows the panel's lifetime.
		GamePlayer.Instance.hadTuiChuYouXiPanel = false;
	}
}
