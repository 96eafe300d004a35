/*
 * Sends friend and visited-city requests to the server through SendMsg, then turns each reply into
 * a yellow on-screen log line or a panel refresh. The building tap handlers call the Send methods.
 * Each RevcNet... method takes back the same message type, which carries flag and reason fields.
 * Steal is the only exchange that keeps state: SendStealMsg records the building id so the reply
 * can name what was taken.
 */
using UnityEngine;

public class UIForOther_MsgManager : GameLogic
{
    //加速
    public void SendSpeedUpMsg(int nbuildId, int nFriendID)
    {
        SendMsg(new NetFriend.friendSpeedUp(this, nFriendID, nbuildId));
    }
    /// <summary>
    /// Flag 1 reports the seconds gained and makes the panel group play its heart effect. Flag 2
    /// shows the server's reason as is. Any other flag puts a request-failed text in front of the
    /// reason.
    /// </summary>
    public void RevcNetFriend_friendSpeedUp(NetFriend.friendSpeedUp netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            string szInfo = "您为好友加速" + netAnalysis.speedUpTime.ToString() + "秒";
            GMLog.CreatGMLog(szInfo, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            GameObject.Find("OthermianbanGroup").GetComponent<UIForOther_mianbanGroup>().ShowHeart();
        }
        else if (netAnalysis.flag == 2)
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else
        {
            GMLog.CreatGMLog("请求失败" + netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// Building id of the latest steal request, read when its reply arrives. A second SendStealMsg
    /// before the first reply overwrites it.
    /// </summary>
    int m_nbulidID;
	//偷取
    public void SendStealMsg(int nbuildId, int nFriendID)
    {
        m_nbulidID = nbuildId;
        SendMsg(new NetFriend.friendSteal(this, nFriendID, nbuildId));
    }
    public void RevcNetFriend_friendSteal(NetFriend.friendSteal netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // The ids match the senders: 1 farm, 2 houses, 3 barracks, 4 hospital. Any other id
            // logs nothing, even on success.
            switch (m_nbulidID)
            {
                case 1:
                    GMLog.CreatGMLog("您从好友家成功偷取粮食" + netAnalysis.steal_num.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    break;
                case 2:
                    GMLog.CreatGMLog("您从好友家成功偷取人口" + netAnalysis.steal_num.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    break;
                case 3:
                    GMLog.CreatGMLog("您从好友家成功偷取士兵" + netAnalysis.steal_num.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    break;
                case 4:
                    GMLog.CreatGMLog("您从好友家成功偷取士兵" + netAnalysis.steal_num.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    break;
            }
        }
        else if (netAnalysis.flag == 2)
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void slaveGovernment() //贿赂官府
    {
        // Targets the visited player's id from GamePlayer.Instance.other rather than a parameter.
        SendMsg(new NetOther.slaveGovernment(this, GamePlayer.Instance.other.id));
    }
    public void RevcNetOther_slaveGovernment(NetOther.slaveGovernment netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GameObject.Find("OthermianbanGroup").GetComponent<UIForOther_mianbanGroup>().LoadGovermentInfo();
        }
        else
        {
            GMLog.CreatGMLog(
                netAnalysis.reason,
                CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void addQuantity()//铜币数量
    {
        SendMsg(new NetOther.addQuantity(this, GamePlayer.Instance.other.id));
    }
    /// <summary>
    /// Flag 1 logs the number of tax coins. Any other flag logs only the server's reason.
    /// </summary>
    public void RevcNetOther_addQuantity(NetOther.addQuantity netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GMLog.CreatGMLog(
                "税收铜币" +
                netAnalysis.number.ToString(),
                CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else
        {
            GMLog.CreatGMLog(
              netAnalysis.reason, 
              CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
}
