/*
 * Confirmation dialog whose behaviour is chosen by the integer kind given to SetInfo: 1 gives up
 * the city, 2 and 3 collect tax for gold, 4 opens recharge and 5 continues a fight. OnQueDing acts
 * on the stored kind by sending a request, opening UIForPay or calling back into the parent panel
 * through uiParent. The request replies destroy this dialog and close the parent cast as
 * UIForOtherGov_Group, so kinds 1 to 3 need that parent, while kind 5 needs a UIForOtherGov
 * parent.
 */
using UnityEngine;

public class UIForOtherSure_Group : CLUIGroup
{
    /// <summary>
    /// 0 until SetInfo runs; with 0 or an unknown kind OnQueDing does nothing.
    /// </summary>
    private int m_nKind = 0;

	public UIForOtherSure_Group()
    {

    }

    protected override string sprites()
    {
        return @"
		guanbi,				guanbi,					Button;
		queding,			queding,				Button;
		quxiao,				quxiao,					Button;
		tishi_Label,		tishi_Label,			Label;
		teshu_Label,		teshu_Label,			Label;
		teshu_Label1,		teshu_Label1,			Label;
		teshu_Label2,		teshu_Label2,			Label;
		teshu_Label3,		teshu_Label3,			Label;
		teshu_Label4,		teshu_Label4,			Label;
		";
    }

    protected override string resources()
    {
        return @"
		UIForPay,			 UIPrefabs/UIForPay,					Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    /// <summary>
    /// 按钮初始化
    /// </summary>
    private void InitButton()
    {
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        this.GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";

        this.GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuXiao";
    }

    void OnGuanBi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_call_off");

        Destroy(gameObject);
    }

    /// <summary>
    /// 放弃主城，加收，
    /// </summary>
    void OnQueDing()
    {
        AudioManager_SoundEffect.Instance.OnPlay("ASButton_sure");

        switch(m_nKind)
        {
            case 1:// 放弃主城
                // Sends GeneralId rather than the other.id used by the other requests; the reply
                // is handled in RevcNetOther_unprotectGovernment.
                gamelogic.SendMsg(new NetOther.unprotectGovernment(this,GamePlayer.Instance.other.GeneralId));
                break;
            case 2:// 加速税收
                // Kinds 2 and 3 send the same request; the reply handler uses m_nKind to decide
                // what else to update.
                gamelogic.SendMsg(new NetOther.getSCGold(this, GamePlayer.Instance.other.id));
                break;
            case 3:// 元宝加收
                gamelogic.SendMsg(new NetOther.getSCGold(this, GamePlayer.Instance.other.id));
                break;
            case 4:// 元宝不足进行充值
                // Only opens the payment group; this dialog stays open.
                Load("UIForPay");
                this.GetSprite<CLUIGroup>("UIForPay").Initialize(); break;
            // Calls back into the panel that opened this dialog, whose OnFight reads its own
            // picker and fight state; this dialog is not destroyed here.
            case 5:// 进行战斗
                {
                    (uiParent as UIForOtherGov).OnFight();
                }
                break;
        }
    }

    void OnQuXiao()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_call_off");
        Destroy(gameObject);
    }

    public void SetInfo(int nKind)
    {
        m_nKind = nKind;
        // Each known kind sets the prompt and all five teshu labels, either to empty or to
        // needGold (e.g. needGold 20 shows 20 in each), so text from a previous kind never
        // remains.
        switch(m_nKind)
        {
            case 1:
                this.GetSprite<CLUILabel>("tishi_Label").Text = "你确定要放弃" + GamePlayer.Instance.other.name + "的主城吗？"; 
                    this.GetSprite<CLUILabel>("teshu_Label").Text = string.Empty;
                    this.GetSprite<CLUILabel>("teshu_Label1").Text = string.Empty;
                    this.GetSprite<CLUILabel>("teshu_Label2").Text = string.Empty;
                    this.GetSprite<CLUILabel>("teshu_Label3").Text = string.Empty;
                    this.GetSprite<CLUILabel>("teshu_Label4").Text = string.Empty;
                break;
            case 2:
                this.GetSprite<CLUILabel>("tishi_Label").Text = "你确定要花费" + GamePlayer.Instance.other.needGold.ToString() + "元宝加速税收吗？";
                    this.GetSprite<CLUILabel>("teshu_Label").Text = GamePlayer.Instance.other.needGold.ToString();
                    this.GetSprite<CLUILabel>("teshu_Label1").Text = GamePlayer.Instance.other.needGold.ToString();
                    this.GetSprite<CLUILabel>("teshu_Label2").Text = GamePlayer.Instance.other.needGold.ToString();
                    this.GetSprite<CLUILabel>("teshu_Label3").Text = GamePlayer.Instance.other.needGold.ToString();
                    this.GetSprite<CLUILabel>("teshu_Label4").Text = GamePlayer.Instance.other.needGold.ToString(); break;
            case 3:
                this.GetSprite<CLUILabel>("tishi_Label").Text = "你确定要花费" + GamePlayer.Instance.other.needGold.ToString() + "元宝加收一次吗？";
                    this.GetSprite<CLUILabel>("teshu_Label").Text = GamePlayer.Instance.other.needGold.ToString();
                    this.GetSprite<CLUILabel>("teshu_Label1").Text = GamePlayer.Instance.other.needGold.ToString();
                    this.GetSprite<CLUILabel>("teshu_Label2").Text = GamePlayer.Instance.other.needGold.ToString();
                    this.GetSprite<CLUILabel>("teshu_Label3").Text = GamePlayer.Instance.other.needGold.ToString();
                    this.GetSprite<CLUILabel>("teshu_Label4").Text = GamePlayer.Instance.other.needGold.ToString(); break;
            case 4:
                    this.GetSprite<CLUILabel>("tishi_Label").Text = "元宝不足是否进行充值？";
                    this.GetSprite<CLUILabel>("teshu_Label").Text = string.Empty;
                    this.GetSprite<CLUILabel>("teshu_Label1").Text = string.Empty;
                    this.GetSprite<CLUILabel>("teshu_Label2").Text = string.Empty;
                    this.GetSprite<CLUILabel>("teshu_Label3").Text = string.Empty;
                    this.GetSprite<CLUILabel>("teshu_Label4").Text = string.Empty; break;
            case 5:
                this.GetSprite<CLUILabel>("tishi_Label").Text = "你正处于免战状态，继续出征将取消免战状态？";
                this.GetSprite<CLUILabel>("teshu_Label").Text = string.Empty;
                this.GetSprite<CLUILabel>("teshu_Label1").Text = string.Empty;
                this.GetSprite<CLUILabel>("teshu_Label2").Text = string.Empty;
                this.GetSprite<CLUILabel>("teshu_Label3").Text = string.Empty;
                this.GetSprite<CLUILabel>("teshu_Label4").Text = string.Empty;
                break;
        }
    } 

    public void RevcNetOther_unprotectGovernment(NetOther.unprotectGovernment netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // genName and getExp come from the reply; after either outcome the dialog is destroyed
            // and the parent group closed.
            GMLog.CreatGMLog(netAnalysis.genName + "获得" + netAnalysis.getExp.ToString() + "经验");
            GameObject.FindWithTag("OtherCountry").transform.Find("Plane/Goverment").GetComponent<UIForOther_Gover>().SetState();
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason);
        }
        Destroy(gameObject);
        (uiParent as UIForOtherGov_Group).PClose(); 
    }

    public void RevcNetOther_getSCGold(NetOther.getSCGold netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // Kind 2 only closes; kind 3 also resets shuishouTime to 0 and sets IsYBJiaShou before
            // closing.
            if(m_nKind == 2)
            {
                Destroy(gameObject);
                (uiParent as UIForOtherGov_Group).PClose();
            }
            else
            {
                GamePlayer.Instance.other.shuishouTime = 0;
                GamePlayer.Instance.other.IsYBJiaShou = true;
                (uiParent as UIForOtherGov_Group).PClose(); 
                Destroy(gameObject);
            }
        }
        else
        {
            // Reasons 0 and 1 map to fixed messages as in the group's speed-up reply; any other
            // reason is shown raw, and the dialog and parent close either way.
            if (netAnalysis.reason.Equals("0"))
            {
                GMLog.CreatGMLog("元宝不足！");
            }
            else if(netAnalysis.reason.Equals("1"))
            {
                GMLog.CreatGMLog("元宝加收次数已达上限");
            }
            else
            {
                GMLog.CreatGMLog(netAnalysis.reason);
            }
            Destroy(gameObject);
             (uiParent as UIForOtherGov_Group).PClose(); 
        }
    }
}
