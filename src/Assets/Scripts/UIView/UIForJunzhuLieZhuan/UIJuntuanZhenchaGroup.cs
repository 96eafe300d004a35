/*
 * Popup listing another player's generals. Initialize reads the player id and name from its
 * UIForJunTuanTanchu parent, moves itself over the UIParent-tagged object and requests that
 * player's generals, and the reply fills the list. Every button destroys the popup.
 */
using UnityEngine;

public class UIJuntuanZhenchaGroup : CLUIGroup 
{
	int length;
	int btnID;
	string name;
	
	protected override string sprites()
	{
		string _tex = @"
		List,	List,	List;
		name,	name,	Label;
		guanbi,	guanbi,	Button;
		queding,queding,Button;
		quxiao,	quxiao,	Button;
		";
		return _tex;
	}
	
	protected override string resources()
	{
		string _Prefab = @"";
		
		return _Prefab;
	}
	public override void Initialize (){
		base.Initialize ();
		InitButton ();
		// SetParent must have been called with a UIForJunTuanTanchu before Initialize, since both
		// values come from it.
		btnID = (uiParent as UIForJunTuanTanchu).SetBtnID();
		name = (uiParent as UIForJunTuanTanchu).SetName ();
		// Only x and y follow the UIParent object; z is kept.
		transform.position = new Vector3 (GameObject.FindWithTag ("UIParent").transform.position.x, GameObject.FindWithTag ("UIParent").transform.position.y, transform.position.z);
		GetSprite<SpriteText> ("name").Text = name.ToString() + "的军团配置";
		gamelogic.SendMsg (new NetJunTuanZhengBa.GetViewGeneral (this,btnID));
	}
	
	private void InitButton(){
		GetSprite<UIButton> ("guanbi").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton> ("queding").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("queding").methodToInvoke= "OnQueding";
		GetSprite<UIButton> ("quxiao").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("quxiao").methodToInvoke = "OnQuxiao";
	}
	public void RecvNetJunTuan_GetViewGeneral(NetJunTuanZhengBa.GetViewGeneral netAnalysis){
		// The list is re-initialized on every reply.
		GetSprite<UIJuntuanZhenchaList> ("List").Initialize ();
		GetSprite<UIJuntuanZhenchaList> ("List").SetParent (this);
		GetSprite<UIJuntuanZhenchaList> ("List").SetList (netAnalysis);
	}
	private void OnGuanBi(){
		Destroy (this.gameObject);
	}
	private void OnQueding(){
		Destroy (this.gameObject);
	}
	private void OnQuxiao(){
		Destroy (this.gameObject);
	}
}
