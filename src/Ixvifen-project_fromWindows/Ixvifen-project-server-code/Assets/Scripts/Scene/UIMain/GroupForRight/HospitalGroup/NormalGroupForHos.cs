/*
 * Drives the hospital's level-up and treatment panel. Initialize copies the cached hospital status
 * into two local flags, and SendMsg asks the server for the current requirements, which the reply
 * uses to color and enable the controls. Update then runs every frame: it rechecks the
 * requirements and counts down to hospital.finish_time and hospital.cd_time, both deadlines on the
 * Time.realtimeSinceStartup clock. When a countdown runs out, Update closes the panel through its
 * grandparent UIForHospital. The two speed-up buttons open a UIForHosMsg prompt, and a successful
 * speed-up zeroes one of those deadlines, so this Update treats that countdown as finished.
 */
using YiGuan;
using UnityEngine;

// 治疗所单选内容
public class NormalGroupForHos : CLUIGroup
{
	/// <summary>
	/// Soldier count from netAnalysis.getSol, inserted into the label_zhuangtai countdown text.
	/// </summary>
	private int getSol;
	/// <summary>
	/// Set once the server reports the top level, so Update does not show shengji again when the
	/// level-up countdown ends.
	/// </summary>
	private bool lvMax;
	/// <summary>
	/// 0 means no level-up countdown, 1 means counting down, and 2 means the countdown ended and
	/// was handled; only Initialize starts it at 1.
	/// </summary>
	private int hospitalStatusLvup;
	/// <summary>
	/// Same scheme as hospitalStatusLvup, applied to the treatment countdown.
	/// </summary>
	private int hospitalStatusTrain;
	/// <summary>
	/// Each row gives a name, a path and a type; GetSprite finds each control by the first column.
	/// </summary>
	protected override string sprites()
	{
		return
		@"
		dengjipanding,		dengjipanding,		Button;
		shengji,			shengji,			Button;
		jiaxushengji,		jiaxushengji,		Button;
		tongbipanding,		tongbipanding,		Button;
		xunlian,			xunlian,		    Button;
		xunlianjiasu,		xunlianjiasu,		Button;
		label_dengjinum,	label_dengjinum,	Label;
		label_tongbinum,	label_tongbinum,	Label;
		label_shengqitime,	label_shengqitime,	Label;
		label_zhuangtai,	label_zhuangtai,	Label;
		label_dengjixuqiu,	label_dengjixuqiu,	Label;
		label_tongbixuqiu,	label_tongbixuqiu,	Label;
		label_lvmax,		label_lvmax,		Label;
		";
	}
	/// <summary>
	/// ItemResource is the prefab that Load&lt;UIForHosMsg&gt; instantiates for both speed-up
	/// prompts.
	/// </summary>
	protected override string resources()
	{
		return
        @"
		ItemResource,	UIPrefabs/UIForConfirm,	Group;
		";
	}
	
	public NormalGroupForHos() 
	{
	}
	
	public override void Initialize()
	{
        // hospital.status is read like two bits: 1 means a level-up is running, 2 means a
        // treatment is running, and 3 means both. Any value other than 0, 1 or 2 also falls to the
        // last branch.
        if (GamePlayer.Instance.hospital.status == 0)
        {
            hospitalStatusLvup = 0;
            hospitalStatusTrain = 0;
        }
        else if (GamePlayer.Instance.hospital.status == 1)
        {
            hospitalStatusLvup = 1;
            hospitalStatusTrain = 0;
        }
        else if (GamePlayer.Instance.hospital.status == 2)
        {
            hospitalStatusLvup = 0;
            hospitalStatusTrain = 1;
        }
        else
        {
            hospitalStatusLvup = 1;
            hospitalStatusTrain = 1;
        }
		base.Initialize();
		InitButton();
	}
	
	private void InitButton()
	{
		// Each button calls its handler by the method-name string, so renaming OnXunLian or the
		// other handlers means changing these strings too.
		GetSprite<UIButton>("xunlian").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xunlian").methodToInvoke = "OnXunLian";
		GetSprite<UIButton>("shengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shengji").methodToInvoke = "OnShengJi";
		GetSprite<UIButton>("jiaxushengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiaxushengji").methodToInvoke = "OnJiaXuShengJi";
		GetSprite<UIButton>("xunlianjiasu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xunlianjiasu").methodToInvoke = "OnXunLianJiaSu";
    }
  
    public void SendMsg()
    {
        // The +1 gives a one-second margin, matching Update; for example, finish_time 100 at time
        // 100.5 still counts as running, so xunlianjiasu replaces xunlian.
        if (GamePlayer.Instance.hospital.finish_time + 1 > Time.realtimeSinceStartup)
        {
            GetSprite<UIButton>("xunlian").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.one;
        }
        if (GamePlayer.Instance.hospital.cd_time + 1 > Time.realtimeSinceStartup)
        {
            GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.one;
        }
        // The request carries this group so the reply can be delivered back to it.
        gamelogic.SendMsg(new YiGuan.GetCurStatus(this));
    }
    public void RecvNetHospital_GetCurStatus(YiGuan.GetCurStatus netAnalysis)
    {
        // flag 1 means the hospital can still level up. ismaxlevel is checked only when flag is
        // not 1, and a reply with neither value changes nothing.
        if (netAnalysis.flag == 1)
        {
            // These colors compare against the cached level and coins before the server's curLevel
            // and curCoin are written below; SetHospitalState then uses the new values.
            if (GamePlayer.Instance.government.level >= netAnalysis.needLevel)
            {
                GetSprite<CLUILabel>("label_dengjinum").NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else
            {
                GetSprite<CLUILabel>("label_dengjinum").NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }
            if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin)
            {
                GetSprite<CLUILabel>("label_tongbinum").NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else
            {
                GetSprite<CLUILabel>("label_tongbinum").NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }
            GetSprite<SpriteText>("label_lvmax").transform.localScale = Vector3.zero;
            // The requirements are cached on the hospital so SetHospitalState can recheck them
            // every frame without another request.
            GamePlayer.Instance.hospital.needCoin = netAnalysis.needCoin;
            GamePlayer.Instance.hospital.needGovernmentLevel = netAnalysis.needLevel; 
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GamePlayer.Instance.government.level = netAnalysis.curLevel;
            getSol = netAnalysis.getSol;
            SetHospitalState();
        }
        else if (netAnalysis.ismaxlevel == 1)
        {
            // This branch hides every requirement widget and both level-up buttons; lvMax stops
            // Update from restoring shengji later.
            getSol = netAnalysis.getSol;
            lvMax = true;
            GetSprite<SpriteText>("label_lvmax").transform.localScale = Vector3.one;
            GetSprite<SpriteText>("label_lvmax").Text = "该建筑物已满级，不可升级!";
            GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            GetSprite<UIButton>("jiaxushengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            GetSprite<SpriteText>("label_dengjixuqiu").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_tongbixuqiu").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_tongbinum").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_dengjinum").transform.localScale = Vector3.zero;
        }
    }
    /// <summary>
    /// Called from the status reply and from Update every frame. The panding buttons only show met
    /// or unmet; shengji is enabled only when both are met. For example, level 5 against
    /// needGovernmentLevel 4 with 500 coins against needCoin 800 leaves tongbipanding and shengji
    /// disabled.
    /// </summary>
    public void SetHospitalState()
    {
        GetSprite<SpriteText>("label_dengjinum").Text = GamePlayer.Instance.hospital.needGovernmentLevel.ToString();
        GetSprite<SpriteText>("label_tongbinum").Text = GamePlayer.Instance.hospital.needCoin.ToString();
        GetSprite<UIButton>("dengjipanding").SetControlState(GamePlayer.Instance.government.level >= GamePlayer.Instance.hospital.needGovernmentLevel ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
        GetSprite<UIButton>("tongbipanding").SetControlState(GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.hospital.needCoin ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
        if (GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.hospital.needCoin && GamePlayer.Instance.government.level >= GamePlayer.Instance.hospital.needGovernmentLevel)
        {
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        else
        {
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }    
    }
    public void RecvNetHospital_RaiseLevel(YiGuan.RaiseLevel netAnalysis)
    {
        // A reply whose flag is not 1 is ignored.
        if (netAnalysis.flag == 1)
        {
            // needTime is a duration; adding the current realtimeSinceStartup turns it into the
            // absolute deadline that Update and SendMsg compare against.
            GamePlayer.Instance.hospital.cd_time = netAnalysis.needTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            // Refreshes the main UI labels for the new coin count, then closes the panel. Closing
            // needs the grandparent to be a UIForHospital, because the as-cast yields null
            // otherwise.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            (uiParent.uiParent as UIForHospital).PClose();
        }
    }
	private void Update() 
	{	
        // Requirements are rechecked every frame so the buttons follow coin or level changes made
        // while the panel is open.
        SetHospitalState();
        // Status 0 means nothing is running, so neither speed-up button applies.
        if (GamePlayer.Instance.hospital.status == 0)
        {
            GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;
        }
        // When the deadline passes, the flag is set to 2, so the log message and the panel close
        // happen only once.
        if (hospitalStatusTrain == 1)
        {
            if (GamePlayer.Instance.hospital.finish_time + 1 > Time.realtimeSinceStartup)
            {
                // For example, finish_time 3825.4 at time 100 gives 3725 seconds, shown as
                // 01:02:05.
                GetSprite<SpriteText>("label_zhuangtai").Text = "正在治疗" + getSol.ToString() + "名伤兵   " + (FormatTime((int)(GamePlayer.Instance.hospital.finish_time - Time.realtimeSinceStartup)));
            }
            else
            {               
                hospitalStatusTrain = 2;
                GMLog.CreatGMLog("可以收获您治疗的士兵了!",global::CLUILabel.Enum_NormalColor.Huang, 0.2f);
                (uiParent.uiParent as UIForHospital).PClose();
            }           
        }
        if (hospitalStatusLvup==1)
		{   
			if(GamePlayer.Instance.hospital.cd_time + 1 > Time.realtimeSinceStartup)
			{
                GetSprite<SpriteText>("label_shengqitime").Text = "升级中" + (FormatTime((int)(GamePlayer.Instance.hospital.cd_time - Time.realtimeSinceStartup)));
			}
			else
			{
				// On expiry, shengji returns to normal size unless the top level was reported, and
				// then the panel closes.
				hospitalStatusLvup = 2;
                if (lvMax==false)
                {
                    GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
                }
                (uiParent.uiParent as UIForHospital).PClose();
			}
        }
    }
    /// <summary>
    /// Zero or negative seconds give 00:00:00. Otherwise each part below 10 gets a leading zero and
    /// hours are not wrapped, so 3725 gives 01:02:05 and 360000 gives 100:00:00.
    /// </summary>
    private string FormatTime(int time)
    {
        if (time <= 0)
        {
            return "00:00:00";
        }

        string hour = time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString();
        string minute = ((time % 3600) / 60) >= 10 ? ((time % 3600) / 60).ToString() : "0" + ((time % 3600) / 60).ToString();
        string second = (time % 60) >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString();

        return hour + ":" + minute + ":" + second;
    }
     
	private void OnXunLian()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Treatment is started by the sibling HeLiaoGroup named XunLian under the same parent, not
        // by this group.
        uiParent.GetSprite<HeLiaoGroup>("XunLian").SendXunLianMsg(); 
    }
    private void OnXunLianJiaSu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Each prompt loads from ItemResource under its own name. setMsgState must run before
        // SetUIForHosMsg because it decides which price request is sent; true selects the
        // treatment speed-up.
        Load<UIForHosMsg>("ItemResource", "msg");
        GetSprite<UIForHosMsg>("msg").setMsgState(true);
        GetSprite<UIForHosMsg>("msg").Initialize();
        GetSprite<UIForHosMsg>("msg").SetUIForHosMsg();
    }
    private void OnJiaXuShengJi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load<UIForHosMsg>("ItemResource", "Hosmsg");
        // false selects the level-up speed-up price instead.
        GetSprite<UIForHosMsg>("Hosmsg").setMsgState(false);
        GetSprite<UIForHosMsg>("Hosmsg").Initialize();
        GetSprite<UIForHosMsg>("Hosmsg").SetUIForHosMsg();
    }
    private void OnShengJi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        gamelogic.SendMsg(new YiGuan.RaiseLevel(this));
        // status changes as soon as the request is sent, before any reply: 0 becomes 1, and every
        // other value becomes 3. The local flags stay as they are; on success,
        // RecvNetHospital_RaiseLevel closes the panel.
        if (GamePlayer.Instance.hospital.status == 0) {
            GamePlayer.Instance.hospital.status = 1;
        } else {
            GamePlayer.Instance.hospital.status = 3;
        }
    }
}
