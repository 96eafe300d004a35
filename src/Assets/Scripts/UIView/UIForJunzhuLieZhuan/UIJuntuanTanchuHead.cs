/*
 * Card for one general in the inspected army. SetGroup records the general id and shows the level,
 * face and formation. Pressing the background opens the general info panel for that id.
 */
using UnityEngine;

public class UIJuntuanTanchuHead : CLUIGroup 
{
	int genID;
	protected override string sprites()
	{
		string _tex = @"
		di,		di,		Button;
		lv,		lv,		Label;
		zhenfa,	zhenfa,	Label;
		pic,	pic,	Button;
		";
		return _tex;
	}
	
	protected override string resources()
	{
		string _Prefab = @"
		UIForWuJiangXinXi,	UIPrefabs/UIForWuJiangXinXi,	Panel;	
		";
		
		return _Prefab;
	}
	public override void Initialize (){
		base.Initialize ();
		InitButton ();
	}
	
	private void InitButton(){
		GetSprite<UIButton> ("di").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("di").methodToInvoke = "OnDi";
	}
	private void OnDi(){
		Load ("UIForWuJiangXinXi");
		GetSprite<UIForWuJiangXinXi> ("UIForWuJiangXinXi").Initialize ();
		GetSprite<UIForWuJiangXinXi> ("UIForWuJiangXinXi").transform.parent = uiParent.transform;
		// genID stays 0 if the card is pressed before SetGroup has run.
		GetSprite<UIForWuJiangXinXi> ("UIForWuJiangXinXi").SendInitMsg (genID);
		// The info panel's "jiegu" button is hidden by zero scale.
		GetSprite<UIForWuJiangXinXi> ("UIForWuJiangXinXi").GetSprite<UIButton> ("jiegu").transform.localScale = Vector3.zero;
	}
	
	public void SetGroup(NetJunTuanZhengBa.groupGene Infro){
		genID = Infro.gID;
		GetSprite<SpriteText> ("lv").Text = Infro.level.ToString ();
		// Both branches set the same face texture, and only the formation text differs: "无阵法" is
		// used when warMethod is null.
		if (Infro.warMethod != null) {
			GUIUtils.SetButtonTexture(GetSprite<UIButton>("pic"), Infro.face);
			GetSprite<CLUILabel> ("zhenfa").Text = Infro.warMethod.ToString ();
		} else {
			GUIUtils.SetButtonTexture(GetSprite<UIButton>("pic"), Infro.face);
			GetSprite<CLUILabel>("zhenfa").Text = "无阵法";
		}
	}
}
