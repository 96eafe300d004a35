/*
 * Speeds up the ground upgrade in two server round trips. The button sends Promptting, and the
 * reply loads the Ground_ErjitishiGroup prompt, fills its text with the gold cost and sets case 1.
 * The prompt's Yes then calls Querenjiasushengji, which sends SpeedUpGround.
 */
using UnityEngine;

public class UIForJiasushengjiGroup : CLUIGroup {
    public UIForJiasushengjiGroup(){}
    protected override string sprites  (){
		return @"
		jiasushengji,			jiasushengji,			Button;
		";
	}
	
	protected override string resources() { return  @"
		Ground_ErjitishiGroup,		UIPrefabs/UIForJiaoChang/Ground_ErjitishiGroup,		Group;
		"; } 
	
	public override void Initialize() {
		base.Initialize ();
		InitButton();
	}
	#region 响应事件
	void InitButton(){
		GetSprite<UIButton>("jiasushengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiasushengji").methodToInvoke = "Onjiasushengji";	
	}
	
	void Onjiasushengji(){
        gamelogic.SendMsg(new NetGround.Promptting(this,0));	
	}
	public void RecvNetGround_Onjiasushengji(NetGround.Promptting netAnalysis){
        Load("Ground_ErjitishiGroup");
        GetSprite<UIForGround_ErjitishiGroup>("Ground_ErjitishiGroup").Initialize();

        string str = "您是否确定花费,6#" + netAnalysis.needgold + ",2#元宝加速升级校场？,6";
        GetSprite<UIForGround_ErjitishiGroup>("Ground_ErjitishiGroup").GetSprite<CLUILabel>("tishixinxi_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(str, 36);

        // Case 1 makes the prompt's Yes cast its parent to this class and call Querenjiasushengji.
        GetSprite<UIForGround_ErjitishiGroup>("Ground_ErjitishiGroup").SetCase(1);
	}
	public void Querenjiasushengji(){
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        gamelogic.SendMsg(new NetGround.SpeedUpGround(this));	
	}
	public void RecvNetGround_Querenjiasushengji( NetGround.SpeedUpGround netAnalysis){
        
        // On success the upgrade finishes locally: status goes back to 0, level rises by one, gold
        // is taken from the reply, the building's upgrade animation is removed, the main labels
        // are refreshed and the panel closes. Otherwise, cd_time 0 with status 1 makes
        // NormalGroupForJiaoChang.Update treat the countdown as over and show the normal group.
        if (netAnalysis.flag ==1) {
            GamePlayer.Instance.ground.status = 0;
            GamePlayer.Instance.ground.level++;
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("DirllGround").GetComponent<DirllGround>().shengjidonghua);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            GameObject.Find("UIForJiaoChang").GetComponent<UIForJiaoChang>().PClose();
        }
        else
        {
            GamePlayer.Instance.ground.cd_time = 0;
            GamePlayer.Instance.ground.status = 1;
        }
	}
	#endregion
}
