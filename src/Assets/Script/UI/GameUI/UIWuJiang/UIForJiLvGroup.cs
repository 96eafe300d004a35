/*
 * One row of the learning record list. It turns a log entry into segmented text and, on the row
 * picked through the list's shared flag, wires up the zhaohui button. Pressing it sends ShowPrice,
 * RecvShowPrice opens a UIForConfirm showing needGold, and confirming sends BackSkillLog with the
 * general's gid and this row's logID. On success it refreshes the general's skills, destroys the
 * panel two levels up, stores the new gold and relabels UIMainForMyCountry if one is found.
 */
using UnityEngine;

public class UIForJiLvGroup : CLUIGroup {
	LabelGroupForDIYText diyText;
	int logID;
	protected override string sprites()
	{
		return @"zhaohui,	zhaohui,	Button";
	}
	protected override string resources()
	{
		return @"confirm,	UIPrefabs/UIForConfirm,		Panel";
	}
	public override void Initialize()
	{
		base.Initialize();
		// diyText is found on the child named Label only after base.Initialize, so SetUI must come
		// after Initialize.
		diyText=transform.Find("Label").GetComponent<LabelGroupForDIYText>();
	}
	public void SetUI(GeneralView.LogClass netAnalysis,bool isShowZhaoHuiBtn){
		string s="";
		string skillOld=string.Empty;
		string skillNew=netAnalysis.getSkillName.ToString();
		logID=netAnalysis.logID;
		// A non-null lostSkillName means the learned skill overwrote another one; only such rows
		// can get the zhaohui button.
		if(netAnalysis.lostSkillName!=null){
			skillOld=netAnalysis.lostSkillName.ToString();
			s="您的武将在"+netAnalysis.leranTime.ToString()+netAnalysis.timeUnit+"前学习了,1#"+skillNew+",4,4# 原技能,1#"+skillOld+",3,4#被覆盖。,1";
			// Only the first such row in a pass, while the flag is still false, wires the button,
			// and it flips the parent list's flag so later rows skip this block. uiParent must be
			// a ListForXueXiJiLu.
			if(!isShowZhaoHuiBtn){
				GetSprite<UIButton>("zhaohui").transform.localScale=Vector3.one;
				GetSprite<UIButton>("zhaohui").scriptWithMethodToInvoke=this;
				GetSprite<UIButton>("zhaohui").methodToInvoke="OnZhaoHui";
				((ListForXueXiJiLu)uiParent).isShowZhaoHuiBtn=true;
			}
		}else{
			s="您的武将在"+netAnalysis.leranTime.ToString()+netAnalysis.timeUnit+"前学习了,1#"+skillNew+",4,4#。,1";
		}
		diyText.ShowTextString(s,24);
	}
	void OnZhaoHui(){
		gamelogic.SendMsg(new GeneralView.ShowPrice(this));
	}
	public void RecvShowPrice(GeneralView.ShowPrice netAnalysis){
		Load<UIForConfirm>("confirm");
		GetSprite<UIForConfirm>("confirm").Initialize();
		GetSprite<UIForConfirm>("confirm").GetSprite<SpriteText>("Label_neirong").GetComponent<LabelGroupForDIYText>().ShowTextString("您确定要花费,6#"+netAnalysis.needGold.ToString()+",2#元宝来找回技能么？,6",32);
		GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke=this;
		GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").methodToInvoke="QueDingZhaoHui";
	}
	void QueDingZhaoHui(){
		// gid is read from the ItemForWuJiangXinXi exactly five uiParent levels up, so this row
		// must sit at that depth.
		gamelogic.SendMsg(new GeneralView.BackSkillLog(this,((ItemForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent).gid,logID));
	}
	public void RecvBackSkillLog(GeneralView.BackSkillLog netAnalysis){
		if(netAnalysis.flag==1){
			((ItemForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent).SetJiNeng(((ItemForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent).gid);
			Destroy(uiParent.uiParent.gameObject);
			GMLog.CreatGMLog("找回成功！",CLUILabel.Enum_NormalColor.Hong,0.2f);
			//这里是修改财富
			GamePlayer.Instance.users.gold_num=netAnalysis.curGold;
			GameObject o=GameObject.FindWithTag("UIMain");
			if(o!=null){
				UIMainForMyCountry ui=o.GetComponent<UIMainForMyCountry>();
				if(ui!=null){
					ui.SetLabel();
				}
			}
		}else{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
}
