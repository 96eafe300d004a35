/*
 * Task panel. Initialize binds guanbi, sets up RenwuList and then requests the current mission
 * status. The reply counts entries whose status1 is 1, shows or hides the main screen's tanhao
 * object, and sets the player's missionStatus to 1 or -1. It then passes the data to the list; a
 * failed reply only shows an error message.
 */
using UnityEngine;

public class UIForRenWu : CLUIPanel1
{
    protected override string sprites()
    {
        return @"
		guanbi,		guanbi,		Button;
		RenwuList,  RenwuList,  List;
		";
    }
    protected override string resources()
    {
        return @"
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitList();
        // Sent last, so the list is already initialized and parented when its data comes back.
        SendMsg();
    }

    public void SendMsg()
    {
        gamelogic.SendMsg(new NetRenwu.GetCurStatus(this));
    }

    public void RecvNetRenwu_GetCurStatus(NetRenwu.GetCurStatus netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            int ct = 0;
            for (int i = 0; i < netAnalysis.list.Length;i++ )
                if (netAnalysis.list[i].status1 == 1)
                {
                    ct++;
                }
            // A single entry with status1 of 1 is enough for missionStatus 1; none gives -1.
            if (ct > 0)
            {
                // Found by full hierarchy path, so renaming any object along it makes Find return
                // null here.
                GameObject.Find("UIMainForMyCountry/DownGroup/renwu/tanhao").transform.localScale = Vector3.one;
                GamePlayer.Instance.users.missionStatus = 1;
            }
            else
            {
                GameObject.Find("UIMainForMyCountry/DownGroup/renwu/tanhao").transform.localScale = Vector3.zero;
                GamePlayer.Instance.users.missionStatus = -1;
            }
            this.GetSprite<RenwusListForRenwu>("RenwuList").SetList(netAnalysis);
        }
        else
        {
            GMLog.CreatGMLog("查询任务出错啦!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    void InitList()
    {
        this.GetSprite<RenwusListForRenwu>("RenwuList").Initialize();
        this.GetSprite<RenwusListForRenwu>("RenwuList").SetParent(this);
    }

    void InitButton()
    {
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");//播放音效
        PClose();
    }

}
