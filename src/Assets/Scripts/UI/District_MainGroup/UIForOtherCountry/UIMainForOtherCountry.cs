/*
 * Top-level UI for visiting another country, built from Awake. It wires the buttons, initializes
 * the label and panel groups as children, and shows the Left and Right arrows according to the
 * visited id. Left, Right and shuaxin send friendVisit for the current other.id with 1, -1 and 0
 * respectively. haoyou opens the friend panel, and huicheng loads the MyCountry scene with a
 * UserManager.Start message queued in LoadingData.msgList.
 */
using UnityEngine;

public class UIMainForOtherCountry : CLUIBase
{
    protected override string sprites()
    {
        return "\n\t\tlabelGroup,\t\tLabelGroup,\t\tGroup;\n\t\tmianbanGroup,\tOthermianbanGroup,\tGroup;\n\t\thaoyou,\t\t\thaoyou,\t\t\tButton;\n\t\thuicheng,\t\thuicheng,\t\tButton;\n\t\tLeft,\t\t\tLeft,\t\t\tButton;\n\t\tRight,\t\t\tRight,\t\t\tButton;\n\t\tshuaxin,\t\tshuaxin,\t\tButton;\n\t\t";
    }

    protected override string resources()
    {
        return "\n\t\tUIForFriend,\tUIPrefabs/UIForFriend,\t\tPanel;\n\t\t";
    }

    void Awake()
    {
        Initialize();
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitGroup();
        ShowZuoYou();
    }

    void InitButton()
    {
        GetSprite<UIButton>("haoyou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("haoyou").methodToInvoke = "OnHaoYou";

        GetSprite<UIButton>("huicheng").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huicheng").methodToInvoke = "OnHuiCheng";

        GetSprite<UIButton>("Left").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Left").methodToInvoke = "OnLeft";

        GetSprite<UIButton>("Right").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Right").methodToInvoke = "OnRight";
        GetSprite<UIButton>("shuaxin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shuaxin").methodToInvoke = "OnShuaXin";
    }

    void InitGroup()
    {
        GetSprite<CLUIGroup>("labelGroup").SetParent(this);
        GetSprite<CLUIGroup>("labelGroup").Initialize();
        GetSprite<CLUIGroup>("mianbanGroup").SetParent(this);
        GetSprite<CLUIGroup>("mianbanGroup").Initialize();
    }

    void OnHaoYou()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForFriend");
        GetSprite<UIForFriend>("UIForFriend").Initialize();
    }

    void OnHuiCheng()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        LoadingData submitData = new LoadingData();
        submitData.msgList.Add(new UserManager.Start());
        SencesContral.Instance.LoadSence("MyCountry", submitData, false);

    }

    void OnLeft()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetFriend.friendVisit(GamePlayer.Instance.other.id, 1));
    }

    void OnRight()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetFriend.friendVisit(GamePlayer.Instance.other.id, -1));
    }

    public void OnShuaXin() {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetFriend.friendVisit(GamePlayer.Instance.other.id,0));
    }

    void ShowZuoYou()
    {
        /****************判断左右按钮是否要显示********************/
        if (GamePlayer.Instance.other.id == GamePlayer.Instance.other.friendNextHead)
        {
            // Left hides when the visited id equals friendNextHead, and Right hides when it equals
            // friendNextTail. An id that matches both hides both arrows.
            GetSprite<UIButton>("Left").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("Left").transform.localScale = Vector3.one;
        }
        if (GamePlayer.Instance.other.id == GamePlayer.Instance.other.friendNextTail)
        {
            GetSprite<UIButton>("Right").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("Right").transform.localScale = Vector3.one;
        }
        /****************判断左右按钮是否要显示********************/
    }
}
