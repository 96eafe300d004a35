/*
 * Confirm dialog whose OK button asks the parent lineup panel to open the lineup, then closes.
 */
using UnityEngine;

public class KaiQiZhenFaConfirm : UIForConfirm 
{	
	public void SetLabel(string msg)
	{
		GetSprite<SpriteText>("Label_neirong").Text = msg;
	}
	void OnQueDing()
	{
		(uiParent as UIBuZhenGroupForWuJiangXinXi).OpenLineUp();
		OnGuanBi();
	}
}
