/*
 * Drives the main panel. Initialize asks the server for the current status, wires the buttons,
 * prepares the player list and loads the hidden add-count popup. RecvNetQunYingHui_GetCurStatus
 * fills the labels, the player list and the general card from that reply and sets the GO flag,
 * which Update reads every frame to show either a countdown to the reward or the claimable
 * message. The change-general, claim and refresh buttons send requests whose replies come back
 * through the other Recv methods, and successful ones request the status again so the panel
 * redraws from a fresh reply.
 */
using UnityEngine;

public class UIForQunYingHui : CLUIPanel1
{
	/// <summary>
	/// Holds the last status reply that passed the success check.
	/// </summary>
	NetQunYingHui.GetCurStatus net;
	/// <summary>
	/// True while the reward countdown runs. It is set from isGet in the status reply and cleared
	/// either by Update when the time runs out or by a gift reply that found nothing to claim.
	/// </summary>
	bool GO = false;
	int ownGenID;
	bool go = false;
	/// <summary>
	/// Holds the remaining challenge count from the last successful status reply, read through
	/// SetCount.
	/// </summary>
	int count;
	int pageSize;
	protected override string sprites()
	{
		// Each entry lists a key, the child object name and its widget type, separated by commas
		// and ended by a semicolon; the GetSprite calls below use these keys.
		string _Panel = @"
		WuJiangKa,	WuJiangKa,	Group;
		zhugongLabel,	zhugongLabel,Label;
		lianshengLabel,	lianshengLabel,Label;
		jiangliLabel,	jiangliLabel,Label;
		lingqushijianLabel,	lingqushijianLabel,Label;
		tiaozhancishuLabel,	tiaozhancishuLabel,Label;
		guanbi,		guanbi,		Button;
		zengjia,	zengjia,	Button;
		zhanbao,	zhanbao,	Button;
		shuaxin,	shuaxin,	Button;
		huanjiang,	huanjiang,	Button;
		List,		List,		List;
		lingqujiangli,lingqujiangli,Button;
		lingqushijian,	lingqushijian,	Label;
		";
		return _Panel;
	}
	protected override string resources()
	{
		// Lists the prefabs this panel can Load, each with its key, its path under UIPrefabs and
		// its kind.
		string _Prefab = @"
		UIForJunJiYing,			UIPrefabs/UIForJunJiYing/UIForJunJiYing,		Panel;
		UIForQunYingHui,		UIPrefabs/UIForJunJiYing/UIForQunYingHui,		Panel;
		UIForQunYinghuiZhanbao,	UIPrefabs/UIForJunJiYing/UIForQunYinghuiZhanbao, Panel;
		UIForWuJiang,	UIPrefabs/UIForWuJiang,	Panel;
		UIQunyinghuiAddCount,	UIPrefabs/UIForJunJiYing/UIQunyinghuiAddCount,	Group;
		liezhuan,	UIPrefabs/UIForWuJiangXinXi/UIForWuJiangLieZhuan,	Panel;
		";
		
		return _Prefab;
	}
	public override void Initialize (){
		base.Initialize ();
		pageSize = 5;
		// The reply is handled in RecvNetQunYingHui_GetCurStatus, which is where the labels, list
		// and buttons get their values.
		gamelogic.SendMsg (new NetQunYingHui.GetCurStatus (this));
		InitButton ();
		InitList ();
		// The popup is loaded once here and hidden by zero scale. OnZengjia shows it again by
		// setting its scale to one, the same show and hide convention used across these panels.
		Load ("UIQunyinghuiAddCount");
		GetSprite<UIForQunyinghuiAddCount> ("UIQunyinghuiAddCount").Initialize ();
		GetSprite<UIForQunyinghuiAddCount> ("UIQunyinghuiAddCount").transform.localScale = Vector3.zero;
	}
	private void InitList(){
		GetSprite<UIForQunyinghuiList> ("List").SetParent (this);
		GetSprite<UIForQunyinghuiList> ("List").Initialize ();
	}
	private void InitButton(){
		GetSprite<UIButton> ("guanbi").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("guanbi").methodToInvoke = "OnGuanBi";	
		GetSprite<UIButton> ("zengjia").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("zengjia").methodToInvoke = "OnZengjia";	
		GetSprite<UIButton> ("zhanbao").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("zhanbao").methodToInvoke = "OnZhanbao";	
		GetSprite<UIButton> ("shuaxin").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("shuaxin").methodToInvoke= "OnShuaxin";
		GetSprite<UIButton> ("huanjiang").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("huanjiang").methodToInvoke = "OnHuanjiang";	
		GetSprite<UIButton> ("lingqujiangli").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("lingqujiangli").methodToInvoke = "OnLingqujiangli";	
	}

	void Update(){
		// Remaining seconds are remainTimeMainQYH minus Time.realtimeSinceStartup. Once that is
		// zero or less, the countdown stays off until a status reply sets GO again.
		if (GO && GamePlayer.Instance.users.remainTimeMainQYH - Time.realtimeSinceStartup <= 0) {
			GO = false;
		}
		if (GO) {
			GetSprite<SpriteText>("lingqushijian").Text = "领取奖励时间:";
			GetSprite<SpriteText>("lingqushijianLabel").transform.localScale = Vector3.one;
			// The cast drops the fraction, e.g. 3700.6 seconds remaining shows as 3700 seconds,
			// "01:01:40".
			GetSprite<SpriteText>("lingqushijianLabel").Text = FormatTime((int)(GamePlayer.Instance.users.remainTimeMainQYH - Time.realtimeSinceStartup));
		} else {
			GetSprite<SpriteText>("lingqushijian").Text = "可以领取您的奖励啦!";
			GetSprite<SpriteText>("lingqushijianLabel").transform.localScale = Vector3.zero;
		}
	}
	
	private void OnGuanBi(){
		CloseUIMainPanel();
	}
	private void CloseUIMainPanel()
	{
		// The panel closes only when an object tagged UIMain with a UIMainForMyCountry component
		// exists; otherwise pressing close does nothing.
		GameObject uiMain = GameObject.FindWithTag("UIMain");
		if (uiMain != null) {
			UIMainForMyCountry uiMainForHome = uiMain.GetComponent<UIMainForMyCountry>();
			if (uiMainForHome != null) {
				PClose();
			}
		}
	}
	
	private void OnJiantouyou(){

	}
	private void OnJiantouzuo(){
	}
	private void OnZengjia(){
		// The popup is re-initialized and parented on every press. That parent link is what its
		// ReRush follows to reach this panel's own parent.
		GetSprite<UIForQunyinghuiAddCount> ("UIQunyinghuiAddCount").transform.localScale = Vector3.one;
		GetSprite<UIForQunyinghuiAddCount> ("UIQunyinghuiAddCount").Initialize ();
		GetSprite<UIForQunyinghuiAddCount> ("UIQunyinghuiAddCount").SetParent (this);
	}
	public void RecvNetQunYingHui_GetNum(NetQunYingHui.GetNum netAnalysis){
		if (netAnalysis.flag == 1) {
		}
	}
	private void OnZhanbao(){
		// A new report panel is loaded on each press.
		Load ("UIForQunYinghuiZhanbao");
		GetSprite<UIForQunyinghuiZhanbao> ("UIForQunYinghuiZhanbao").Initialize ();
		GetSprite<UIForQunyinghuiZhanbao> ("UIForQunYinghuiZhanbao").SetParent (this);
	}
	private void OnShuaxin(){
		gamelogic.SendMsg (new NetQunYingHui.GetCurStatus(this));
	}
	private void OnHuanjiang(){
		Load ("UIForWuJiang");
		GetSprite<UIForWuJiang> ("UIForWuJiang").Initialize ();
		GetSprite<UIForWuJiang> ("UIForWuJiang").SetParent (this);
		// The picker's "chuzheng" button is bound to SendHuanJiangMsg, which sends the id the
		// picker holds in curChuZhengGenId.
		GetSprite<UIForWuJiang> ("UIForWuJiang").SetWuJiangKaButton ("chuzheng", this, "SendHuanJiangMsg");
	}
	/// <summary>
	/// Returns the general id from the last successful status reply, or 0 before there is one.
	/// </summary>
	public int SetOwnGenID(){
		return ownGenID;
	}
	public int SetCount(){
		return count;
	}
	public void RecvNetQunYingHui_GetCurStatus(NetQunYingHui.GetCurStatus netAnalysis){
		// A success flag and a non-null general are both required. Any other reply hides the claim
		// and add buttons and shows a message.
		if (netAnalysis.flag == 1&&netAnalysis.general!=null) {
			
			// The add button appears only when no challenges remain, e.g. remainCount 0 shows it
			// and 3 hides it.
			if(netAnalysis.remainCount==0){
				GetSprite<UIButton> ("zengjia").transform.localScale = Vector3.one;
			}else{
				GetSprite<UIButton> ("zengjia").transform.localScale = Vector3.zero;
			}
			count = netAnalysis.remainCount;
			ownGenID = netAnalysis.general.id;
			net = netAnalysis;
			GetSprite<SpriteText> ("tiaozhancishuLabel").Text = netAnalysis.remainCount.ToString ();
			GetSprite<SpriteText> ("lianshengLabel").Text = netAnalysis.winCount.ToString ();
			GetSprite<SpriteText> ("zhugongLabel").Text = netAnalysis.rank.ToString ();
			GetSprite<SpriteText> ("jiangliLabel").Text = netAnalysis.getScore.ToString ();
			GetSprite<UIForQunyinghuiList> ("List").SetList (netAnalysis);
			// isGet 1 starts the countdown with claiming disabled, and 0 stops it with claiming
			// enabled; any other value leaves both as they were.
			if (netAnalysis.isGet == 1) {
				GO = true;
				GetSprite<UIButton>("lingqujiangli").SetControlState(UIButton.CONTROL_STATE.DISABLED);	
			}
			if (netAnalysis.isGet == 0) {
				GO = false;
				GetSprite<UIButton>("lingqujiangli").SetControlState(UIButton.CONTROL_STATE.NORMAL);
			}
			// The general card is re-initialized on every successful reply.
			GetSprite<UIWujiangxinxi> ("WuJiangKa").Initialize ();
			GetSprite<UIWujiangxinxi> ("WuJiangKa").SetParent (this);
			GetSprite<UIWujiangxinxi> ("WuJiangKa").SetWuJiangKa (netAnalysis.general);
		} else {
			GetSprite<UIButton>("lingqujiangli").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("zengjia").transform.localScale = Vector3.zero;
			GMLog.CreatGMLog ("暂无记录!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	private string FormatTime(int time){
		// Splits seconds into hours, minutes and seconds, zero-padding each one below 10. For
		// example, 3700 gives 1, 100/60 = 1 and 40, so "01:01:40"; hours of 100 or more print with
		// three or more digits.
		return (time / 3600 >= 10?(time/3600).ToString():"0"+(time/3600).ToString())+":"+(time%3600/60>=10?(time%3600/60).ToString():"0"+(time%3600/60).ToString())+":"+(time%60>=10?(time%60).ToString():"0"+(time%60).ToString());
	}
	public void RecvNetQunYingHui_GetGeneral(NetQunYingHui.GetGeneral netAnalysis){
		// On success the picker panel is destroyed and the status is requested again. Flag 0 shows
		// the server's reason, and any other flag does nothing.
		if (netAnalysis.flag == 1) {
			Destroy(GetSprite<UIForWuJiang>("UIForWuJiang").gameObject);
			OnShuaxin();
		}
		if (netAnalysis.flag == 0) {
			GMLog.CreatGMLog (netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	private void SendHuanJiangMsg(){
		gamelogic.SendMsg (new NetQunYingHui.GetGeneral(this,GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId));
	}

	private void OnLingqujiangli(){
		gamelogic.SendMsg (new NetQunYingHui.GetGift(this));
	}
	public void RecvNetQunYingHui_GetGift(NetQunYingHui.GetGift netAnalysis){
		// A claimed gift updates the coin total, refreshes the main UI labels and requests the
		// status again, whose isGet then decides GO. A reply with isGet other than 1 clears GO so
		// that Update shows the claimable text.
		if (netAnalysis.flag == 1) {
			if (netAnalysis.isGet == 1) {
				GMLog.CreatGMLog ("获得铜钱" + netAnalysis.gift.ToString (), CLUILabel.Enum_NormalColor.Huang, 0.2f);
				GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
				GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();
				ReRush ();
			} else {
				GO = false;
				GMLog.CreatGMLog ("暂无领奖，领奖失败！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
			}
		} else {
			GMLog.CreatGMLog ("系统错误！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}

	/// <summary>
	/// Sends the same status request as OnShuaxin.
	/// </summary>
	void ReRush(){
		gamelogic.SendMsg (new NetQunYingHui.GetCurStatus(this));
	}
}
