/*
 * Drives a stage-map screen from a PuTongStatus held in data. Initialize uses the status stored in
 * SencesContral.Instance.data when there is one. Otherwise it takes
 * GamePlayer.Instance.lastEncounter and sends a PuTongStatus request for it; the two-argument
 * RecvPuTongStatus then stores the returned status, draws the map and opens a UIForChuZhengJieSuan
 * with the OneJieSuan. InitFuBen, InitButton and InitLabel all read data, so they can run only
 * after data is set. OnNext and OnPre request a status by id, and the one-argument
 * RecvPuTongStatus stores the new status and asks ChuZhengMain to swap the whole main UI. The file
 * also holds UIForFanPai, a panel that sends FanPai.GetJiangPin when it initializes.
 */
using UnityEngine;
using ChuZheng;
using NetMainRecource;
using Encounter;
public class UIMainForChuZheng : CLUIBase {
	/// <summary>
	/// Current stage status. It is set either from SencesContral or from a reply, and every Init
	/// method reads it.
	/// </summary>
	private PuTongStatus data;
	/// <summary>
	/// Set only when no stored status exists. A non-null value tells Initialize to fetch the status
	/// for this encounter before drawing.
	/// </summary>
	private Encounter.Encounter dataF;
	private int id;
	GamePlayer gameplayer {
		get { return GamePlayer.Instance; }
	}
	/// <summary>
	/// Each entry is a name, a resource path and a kind. The names passed to Load below, such as
	/// UIForZhanDouJieSuan and UIForMainRecource, match the first column.
	/// </summary>
	protected override string resources() {
		return @"
		UIForPuTong,	UIPrefabs/UIForPuTong,	Panel;
		UIForZhanDouJieSuan, UIPrefabs/UIForZhanDouJieSuan,	Panel;
		UIForChouJiang,	UIPrefabs/UIForChouJiang,	Panel;
		UIForMainRecource,	UIPrefabs/UIForMainRecource,	Group
		";
	}
	/// <summary>
	/// Stage N, for N from 1 to 20, has two variants, guanqiaN and guanqia_N, plus a starN sprite;
	/// InitFuBen shows at most one of each pair.
	/// </summary>
	protected override string sprites() {
		return @"
		baoxiang,		baoxiang,		Button;
		baoxianged,		baoxianged,		Button;
		ditu,		ditu,		Panel;
		fanhui,		fanhui,		Button;
		guanqia1,	guanqia1,	Button;
		guanqia_1,	guanqia_1,	Button;
		guanqia2,	guanqia2,	Button;
		guanqia_2,	guanqia_2,	Button;
		guanqia3,	guanqia3,	Button;
		guanqia_3,	guanqia_3,	Button;
		guanqia4,	guanqia4,	Button;
		guanqia_4,	guanqia_4,	Button;
		guanqia5,	guanqia5,	Button;
		guanqia_5,	guanqia_5,	Button;
		guanqia6,	guanqia6,	Button;
		guanqia_6,	guanqia_6,	Button;
		guanqia7,	guanqia7,	Button;
		guanqia_7,	guanqia_7,	Button;
		guanqia8,	guanqia8,	Button;
		guanqia_8,	guanqia_8,	Button;
		guanqia9,	guanqia9,	Button;
		guanqia_9,	guanqia_9,	Button;
		guanqia10,	guanqia10,	Button;
		guanqia_10,	guanqia_10,	Button;
		guanqia11,	guanqia11,	Button;
		guanqia_11,	guanqia_11,	Button;
		guanqia12,	guanqia12,	Button;
		guanqia_12,	guanqia_12,	Button;
		guanqia13,	guanqia13,	Button;
		guanqia_13,	guanqia_13,	Button;
		guanqia14,	guanqia14,	Button;
		guanqia_14,	guanqia_14,	Button;
		guanqia15,	guanqia15,	Button;
		guanqia_15,	guanqia_15,	Button;
		guanqia16,	guanqia16,	Button;
		guanqia_16,	guanqia_16,	Button;
		guanqia17,	guanqia17,	Button;
		guanqia_17,	guanqia_17,	Button;
		guanqia18,	guanqia18,	Button;
		guanqia_18,	guanqia_18,	Button;
		guanqia19,	guanqia19,	Button;
		guanqia_19,	guanqia_19,	Button;
		guanqia20,	guanqia20,	Button;
		guanqia_20,	guanqia_20,	Button;
		jia, jia, Button;
		next, next, Button;
		pre, pre, Button;
		star1, star1, Button;
		star2, star2, Button;
		star3, star3, Button;
		star4, star4, Button;
		star5, star5, Button;
		star6, star6, Button;
		star7, star7, Button;
		star8, star8, Button;
		star9, star9, Button;
		star10, star10, Button;
		star11, star11, Button;
		star12, star12, Button;
		star13, star13, Button;
		star14, star14, Button;
		star15, star15, Button;
		star16, star16, Button;
		star17, star17, Button;
		star18, star18, Button;
		star19, star19, Button;
		star20, star20, Button;
		Label_title,	Label_title,	Label;
		Label_xingshu,	Label_xingshu,	Label;
		Label_junling,	Label_junling,	Label;
		title,		title,		Button;	
		";
	}
	public override void Initialize () {
		// A non-null stored value is cast to PuTongStatus, so a value of any other type throws
		// InvalidCastException here.
		if (SencesContral.Instance.data != null) {
			data = (PuTongStatus)SencesContral.Instance.data;
		}else{
			dataF = GamePlayer.Instance.lastEncounter;
		}
		base.Initialize ();
		// On this path data is still unset, and InitFuBen reads it, so drawing waits for the reply
		// instead.
		if (dataF != null) {
			gamelogic.SendMsg (new PuTongStatus (this, dataF));
		}else {
			InitFuBen ();
		}
	}
	private void InitFuBen() {
		InitButton ();
		InitLabel ();
		OneGuanQia[] list=data.list;
		int bid = data.bid;
		// List entry i-1 drives slot i. A star above zero shows guanqiaN and hides guanqia_N, and
		// zero or less does the reverse. Either way the visible button is wired to GetGuanQia with
		// that stage's bId.
		for (int i=1; i<=list.Length; i++) {
			if (list[i-1].star>0) {
				GetSprite<UIButton> ("guanqia"+i).transform.localScale = Vector3.one;
				GetSprite<UIButton>("guanqia_"+i).transform.localScale = Vector3.zero;
				GuanQiaButton("guanqia"+i,"GetGuanQia",list[i-1].bId);
				// Only the slot whose bId equals data.bid gets the zhishijiantou prefab cloned
				// under its button.
				if (list[i-1].bId==bid) GUIUtils.LoadAndCloneUI ("UIPrefabs/UIForChuZheng/zhishijiantou",GetSprite<UIButton> ("guanqia"+i).transform);
			} else {
				GetSprite<UIButton>("guanqia_"+i).transform.localScale=Vector3.one;
				GetSprite<UIButton> ("guanqia"+i).transform.localScale = Vector3.zero;
				GuanQiaButton("guanqia_"+i,"GetGuanQia",list[i-1].bId);
				if (list[i-1].bId==bid) GUIUtils.LoadAndCloneUI ("UIPrefabs/UIForChuZheng/zhishijiantou",GetSprite<UIButton>("guanqia_"+i).transform);
			}
			// The texture path uses the star count directly; for example, star 3 loads
			// ChuZheng/star3 and star 0 loads ChuZheng/star0.
			GUIUtils.SetButtonTexture(GetSprite<UIButton>("star"+i),"ChuZheng/star"+list[i-1].star);
			GetSprite<UIButton> ("star"+i).transform.localScale=Vector3.one;
		}
		// Slots after the list, up to the 20 that are declared, are hidden; for example, a list of
		// 3 fills slots 1–3 and this loop hides slots 4–20.
		for (int i=list.Length+1; i<21; i++) {
			GetSprite<UIButton>("guanqia_"+i).transform.localScale = Vector3.zero;
			GetSprite<UIButton> ("guanqia"+i).transform.localScale = Vector3.zero;
			GetSprite<UIButton> ("star"+i).transform.localScale=Vector3.zero;
		}
	}
	private void InitLabel() {
		GetSprite<SpriteText> ("Label_title").Text = data.battleName;
		// The order count comes from GamePlayer rather than from data, so it reflects the player
		// at draw time.
		GetSprite<SpriteText> ("Label_junling").Text=GamePlayer.Instance.users.order_num.ToString();
		// For example, curStar 12 and totalStar 15 show "12/15".
		GetSprite<SpriteText> ("Label_xingshu").Text=data.curStar.ToString()+"/"+data.totalStar.ToString();
	}
	private void InitButton() {
		GetSprite<UIButton> ("fanhui").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("fanhui").methodToInvoke = "OnFanHui";
		GetSprite<UIButton> ("jia").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("jia").methodToInvoke = "OnJia";
		// next and pre start hidden and are shown and wired only when their id is positive, so an
		// id of 0 means there is no stage in that direction.
		GetSprite<UIButton>("next").transform.localScale = Vector3.zero;
		GetSprite<UIButton>("pre").transform.localScale = Vector3.zero;
		if (data.nextId > 0) {
			GetSprite<UIButton>("next").transform.localScale = Vector3.one;
			GetSprite<UIButton> ("next").scriptWithMethodToInvoke = this;
			GetSprite<UIButton> ("next").methodToInvoke = "OnNext";
		}
		if (data.preId > 0) {
			GetSprite<UIButton>("pre").transform.localScale = Vector3.one;
			GetSprite<UIButton> ("pre").scriptWithMethodToInvoke = this;
			GetSprite<UIButton> ("pre").methodToInvoke = "OnPre";
		}
		// With gift 0, the unopened baoxiang is shown and clickable. It goes to OnBaoXiang only
		// when curStar equals totalStar, and to OnBaoXiangBuZu otherwise. Gift 1 shows baoxianged
		// instead, and any other gift value leaves both scales as they were.
		if (data.gift == 0) {
			GetSprite<UIButton>("baoxiang").transform.localScale = Vector3.one;
			GetSprite<UIButton>("baoxianged").transform.localScale = Vector3.zero;
			if (data.curStar == data.totalStar) {
				GetSprite<UIButton>("baoxiang").scriptWithMethodToInvoke = this;
				GetSprite<UIButton>("baoxiang").methodToInvoke = "OnBaoXiang";
			}else {
				GetSprite<UIButton>("baoxiang").scriptWithMethodToInvoke = this;
				GetSprite<UIButton>("baoxiang").methodToInvoke = "OnBaoXiangBuZu";
			}
		}
		if (data.gift == 1) {
			GetSprite<UIButton>("baoxiang").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("baoxianged").transform.localScale = Vector3.one;
		}
	}
	public void OnFanHui() {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		SencesContral.Instance.LoadSence ("MyCountry", null, false);
	}
	/// <summary>
	/// The click target is the UIForGuanQia component on the same button rather than this screen.
	/// That component gets the stage id and this screen as its parent, so the method name must
	/// exist on UIForGuanQia.
	/// </summary>
	public void GuanQiaButton(string buttonname,string method,int _id) {
		GetSprite<UIButton> (buttonname).scriptWithMethodToInvoke = GetSprite<UIButton> (buttonname).GetComponent<UIForGuanQia> ();
		GetSprite<UIButton> (buttonname).methodToInvoke = method;
		GetSprite<UIButton> (buttonname).GetComponent<UIForGuanQia> ().id = _id;
		GetSprite<UIButton> (buttonname).GetComponent<UIForGuanQia> ().SetParent (this);
	}
	public void OnBaoXiang() {
		AudioManager_SoundEffect.Instance.OnPlay ("Button_click");
		// This is reached only through baoxiang with full stars, and it sends data.instID with
		// this screen.
		gamelogic.SendMsg (new GetJiangLi (this, data.instID));
	}
	public void OnBaoXiangBuZu() {
		AudioManager_SoundEffect.Instance.OnPlay ("Button_click");
		GMLog.CreatGMLog ("还没有达到满星哦，努力冲关吧！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
	}
	/// <summary>
	/// The reply is stored both in data and in SencesContral.Instance.data, so a later Initialize
	/// takes the stored branch instead of sending a new request. The result panel is loaded after
	/// the map is drawn.
	/// </summary>
	public void RecvPuTongStatus(PuTongStatus netAnalysis,OneJieSuan jiesuan) {
		data = netAnalysis;
		SencesContral.Instance.data = data;
		InitFuBen ();
		Load<UIForChuZhengJieSuan> ("UIForZhanDouJieSuan");
		GetSprite<UIForChuZhengJieSuan> ("UIForZhanDouJieSuan").data = jiesuan;
		GetSprite<UIForChuZhengJieSuan> ("UIForZhanDouJieSuan").Initialize ();
	}
	public void RecvGetJiangLi(GetJiangLi netAnalysis) {
		// Only the two chest sprites change here; data.gift itself is not updated.
		GMLog.CreatGMLog ("获得元宝" + netAnalysis.getGold, CLUILabel.Enum_NormalColor.Huang, 0.2f);
		GetSprite<UIButton>("baoxiang").transform.localScale = Vector3.zero;
		GetSprite<UIButton>("baoxianged").transform.localScale = Vector3.one;
	}
	public void OnJia() {
		AudioManager_SoundEffect.Instance.OnPlay ("Button_click");
		// The second argument 1 matches the 1 that RecvJia passes to SetInfo.
		gamelogic.SendMsg(new NetMainRecource.Main(this,1));
	}
	public void RecvJia(NetMainRecource.Main netAnalysis) {
		// The resource panel opens only for flag 1; any other flag leaves the screen unchanged.
		if (netAnalysis.flag == 1) {
			Load("UIForMainRecource");
			GetSprite<UIForMainGroup> ("UIForMainRecource").Initialize ();
			GetSprite<UIForMainGroup> ("UIForMainRecource").SetInfo(netAnalysis,1);
		}
	}
	public void OnNext() {
		AudioManager_SoundEffect.Instance.OnPlay ("Button_click");
		// This repeats the InitButton guard, since next is wired only when nextId is positive.
		if (data.nextId > 0)
			gamelogic.SendMsg (new PuTongStatus (this,data.nextId));
	}
	public void OnPre() {
		AudioManager_SoundEffect.Instance.OnPlay ("Button_click");
		if (data.preId > 0)
			gamelogic.SendMsg (new PuTongStatus (this,data.preId));
	}
	public void RecvPuTongStatus(PuTongStatus netAnalysis) {
		SencesContral.Instance.data = netAnalysis;
		// The prefab path uses instID modulo 5; for example, instID 12 loads UIPanelForChuZheng2,
		// and non-negative ids give a suffix from 0 to 4. MainForChuZheng is found by object name,
		// so Find returns null if no object has that name.
		GamePlayer.Instance.nowRealInst = netAnalysis.instID;
		GameObject.Find ("MainForChuZheng").GetComponent<ChuZhengMain> ().ChangeMainUI ("UIPrefabs/ChuZheng/UIPanelForChuZheng" + netAnalysis.instID % 5);
	}
}

/// <summary>
/// Panel whose Initialize runs the base setup, then labels and buttons, and then sends a
/// FanPai.GetJiangPin request with itself as the first argument.
/// </summary>
public class UIForFanPai:CLUIPanel {
	protected override string resources() {
		return @"
		";
	}
	protected override string sprites() {
		return @"
		biaoti,		biaoti,		Button;
		dengjipanding,			dengjipanding,			Button;
		di_2,	di_2,	Button;
		guanbi,	guanbi,	Button;
		Label_dengji,	Label_dengji,	Label;
		Label_jiacheng,	Label_jiacheng,	Label;
		Label_miaoshu,	Label_miaoshu,	Label;
		Label_tongbi,	Label_tongbi,	Label;
		Label_xiajijiacheng,	Label_xiajijiacheng,	Label;
		Label_jishu,	Label_jishu,	Label;
		Label_lenque,	Label_lenque,	Label;
		lv,	lv,	Button;
		shang_di,	shang_di,	Button;
		shengji,	shengji,	Button;
		jiasu,	jiasu,	Button;
		tongbipanding,	tongbipanding,	Button;
		tubiao,	tubiao,	Button;
		tubiaokuang,	tubiaokuang,	Button;
		xia_di,	xia_di,	Button;
		weixiu,	weixiu,	Button;
		";
	}
	public override void Initialize ()
	{
		base.Initialize ();
		InitLabel();
		InitButton();
		GetJiangPin ();
	}
	public void GetJiangPin() {
		gamelogic.SendMsg (new FanPai.GetJiangPin (this));
	}
	private void InitLabel() {
	}
	private void InitButton() {
		GetSprite<UIButton> ("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton> ("shengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("shengji").methodToInvoke = "OnShengJi";
		GetSprite<UIButton> ("jiasu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("jiasu").methodToInvoke = "OnJiaSu";
		GetSprite<UIButton> ("weixiu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("weixiu").methodToInvoke = "OnWeiXiu";
	}
	public void OnGuanBi() {
		// Closes the panel by destroying its GameObject without playing the click sound.
		Destroy (this.gameObject);
	}
	public void RecvGetJiangPin(FanPai.GetJiangPin netAnalysis) {
	}
}
