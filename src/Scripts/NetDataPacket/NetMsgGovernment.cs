/*
 * Request and response types for urlbase plus /sanguo/government, selected by cmd. Besides filling
 * their own properties through NetIO.ReadJsonValue, several classes write straight into shared
 * player state. SpeedRaiseUp and GetCurResist both store into
 * GamePlayer.Instance.users.freeTimeGov. ProtectGovernment maps protectGeneralPic onto
 * users.generalPic. GetCurResist routes its general and script arrays into
 * GamePlayer.Instance.lastEncounter.force. So parsing one of these replies changes values that
 * other code reads from GamePlayer.
 */
using UnityEngine;

namespace NetGovernment
{
    /*
    晋升
    http://192.168.1.252:8888/sanguo/government?cmd=examination
    */

    /*
    加速产出（提交）
    http://192.168.1.252:8888/sanguo/government?cmd=gatherSpeedUp
    (返回)
    <cmd>gatherSpeedUp</cmd>
    <status>1</status>
    <curGold>3344</curGold>
    <curCoin>4824</curCoin>
    <remainCoin>43472</remainCoin>
    <flag>0</flag>
    <cmStatus>2</cmStatus>
    */
    public class GatherSpeedUp : NetDataAnalysisBase
    {
        private UIForGovernMsg recvScript;
        /// <summary>
        /// Only the receiver is stored. All six properties are ints that start at zero, and the
        /// request sends nothing but the command.
        /// </summary>
        public GatherSpeedUp(UIForGovernMsg script)
        {
            recvScript = script;
        }

        public int curGold
        {
            get;
            set;
        }
        public int status
        {
            get;
            set;
        }
        public int curCoin
        {
            get;
            set;
        }
        public int flag
        {
            get;
            set;
        }
        public int cmStatus
        {
            get;
            set;
        }
        public int quantity
        {
            get;
            set;
        }

        public override string url
        {
            get { return urlbase + "/sanguo/government"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]
				{
					"cmd=gatherSpeedUp"
				};
            }
        }
        /// <summary>
        /// Parses, then hands the result to RecvNetGovernment_GatherSpeedUp when a receiver exists.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGovernment_GatherSpeedUp(this);
            }
            return true;
        }
    }
    /*
    加速升级提交
    http://192.168.1.252:8888/sanguo/government?cmd=speedRaiseUp
    (返回)
    <cmd>speedRaiseUp</cmd>
    <result>31</result>         operat OperUserGov_NotFullHP - 61，其余正确
    <curGold>3281</curGold>     剩余钻石
    <trueTime>1407110706</trueTime> 解除cd时间，用这个时间减去当前解除该时间
    <curGovernmentLevel>13</curGovernmentLevel>     当前官衔等级
    <Gold>1</Gold>		    cost of speeding up
    */
    public class SpeedRaiseUp : NetDataAnalysisBase
    {
        private UIForGovernMsg recvScript;
        public SpeedRaiseUp(UIForGovernMsg script)
        {
            recvScript = script;
        }

        public int curGold
        {
            get;
            set;
        }
        public int curGovernmentLevel
        {
            get;
            set;
        }
        public double remainTime
        {
            get;
            set;
        }
        public int Gold
        {
            get;
            set;
        }

        public int cmStatus
        {
            get;
            set;
        }

        /// <summary>
        /// The getter does not return what was set. The setter stores the value plus
        /// Time.realtimeSinceStartup into the shared freeTimeGov, and the getter returns that sum.
        /// Example: setting 30 at 100 seconds after startup stores 130, and reading trueTime then
        /// gives 130.
        /// </summary>
        public float trueTime
        {
            get
            {
                return GamePlayer.Instance.users.freeTimeGov;
            }
            set
            {
                GamePlayer.Instance.users.freeTimeGov = Time.realtimeSinceStartup + value;
            }
        }
        #region
        public override string url
        {
            get { return urlbase + "/sanguo/government"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]
				{
					"cmd=speedRaiseUp"
				};
            }
        }
        /// <summary>
        /// Parsing may overwrite users.freeTimeGov through trueTime before
        /// RecvNetGovernment_RaiseSpeedUp is called.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGovernment_RaiseSpeedUp(this);
            }
            return true;
        }
        #endregion
    }

    ///晋升部分
    /*
    请求晋升的首页。该号码
    http://192.168.1.252:8888/sanguo/government?cmd=examination

    */
    ///防守君主
    /*
    cmd = protect
    gid = 180000002(protectGeneralID)
    uid = 300000011(GamePlayer.Instance.users.id)
     */
    public class ProtectGovernment : NetDataAnalysisBase
    {
        private NormalForGovern recvScript;
        public ProtectGovernment(NormalForGovern script)
        {
            // Assigning protectGeneralPic here already writes an empty string to users.generalPic,
            // before any request is sent.
            protectGeneralName = string.Empty;
            protectGeneralPic = string.Empty;
            recvScript = script;
        }
        public int reason
        {
            get;
            set;
        }
        public int curSol
        {
            get;
            set;
        }
        public int curLevelCoin
        {
            get;
            set;
        }
        public string protectGeneralName
        {
            get;
            set;
        }
        public string protectGeneralPic
        {
            // Has no field of its own: reads and writes go to
            // GamePlayer.Instance.users.generalPic, so a parsed value lands on the player
            // directly.
            get { return GamePlayer.Instance.users.generalPic; }
            set { GamePlayer.Instance.users.generalPic = value; }
        }

        public override string url
        {
            get { return urlbase + "/sanguo/government"; }
        }
        public override string[] allparams
        {
            get
            {
                // gid comes from the receiver's generalID when allparams is read, and uid comes
                // from the current player's id.
                return new string[]
				{
					"cmd=protect",
                    "gid=" + recvScript.generalID,
                    "uid=" + GamePlayer.Instance.users.id,
				};
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGovernment_Protect(this);
            }
            return true;
        }
    }
    /// <summary>
    /// 请求协防战斗
    /// 向服务器端请求当前单挑信息的抵抗。
    /// http://192.168.1.252:8888/sanguo/government?cmd=resist&gid=181000024
    /// </summary>
    public class GetCurResist : NetDataAnalysisBase
    {
        /// <summary>
        /// own_gene, ene_gene and juben have no backing field. They read and write
        /// GamePlayer.Instance.lastEncounter.force, which the constructor makes sure points at a
        /// fresh encounter.
        /// </summary>
        public Encounter.EncouterGeneral[] own_gene
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.own_gene;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.own_gene = value;
            }
        }
        public Encounter.EncouterGeneral[] ene_gene
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.ene_gene;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.ene_gene = value;
            }
        }
        public string[] juben
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.juben;
                
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.juben = value;
            }
        }
        public int needTime
        {
            get;
            set;
        }
        public int flag
        {
            get;
            set;
        }
        public int reason
        {
            get;
            set;
        }
        public int winType
        {
            get;
            set;
        }
        public int userExp
        {
            get;
            set;
        }
        public int mark
        {
            get;
            set;
        }
        /// <summary>
        /// Uses the same offset and the same shared target as SpeedRaiseUp.trueTime, so either
        /// reply overwrites the other's value. Example: 45 set at 200 seconds after startup stores
        /// 245.
        /// </summary>
        public float freeTime
        {
            get
            {
                return GamePlayer.Instance.users.freeTimeGov;
            }
            set
            {
                GamePlayer.Instance.users.freeTimeGov = value + Time.realtimeSinceStartup;
            }
        }
        public string lineupName
        {
            get;
            set;
        }
        public int userid
        {
            get;
            set;
        }
        public int dealSol
        {
            get;
            set;
        }
        public int injured_num
        {
            get;
            set;
        }
        /// <summary>
        /// Set only by the constructor; this is the gid sent with the request.
        /// </summary>
        public int ownGenId;
        NormalForGovern recvScript;
        public GetCurResist(NormalForGovern script,int _ownGenId)
        {
            lineupName = string.Empty;
            recvScript = script;
            ownGenId = _ownGenId;
            // The encounter is replaced first because the three array assignments below write
            // through lastEncounter.force. Assigning them before this line would target whatever
            // encounter was stored earlier.
            GamePlayer.Instance.lastEncounter = new Encounter.Encounter();
            // Each array gets one default entry, and juben gets one empty string, so the new
            // encounter's arrays are non-empty before parsing.
            own_gene = new Encounter.EncouterGeneral[1];
            own_gene[0] = new Encounter.EncouterGeneral();
            ene_gene = new Encounter.EncouterGeneral[1];
            ene_gene[0] = new Encounter.EncouterGeneral();
            juben = new string[1];
            juben[0] = string.Empty;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/government"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]
				{
					"cmd=resist",
                    "gid=" + ownGenId
				};
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                // juben, read back from lastEncounter.force after parsing, goes to AnalysisMsg
                // before the receiver's callback. With no receiver, neither call happens.
                GamePlayer.Instance.lastEncounter.AnalysisMsg(juben);
                recvScript.RecvNetGovernment_Resist(this);
            }
            return true;
        }
    }
    /*
    废除防守君主
    http://192.168.1.252:8888/sanguo/government?cmd=unprotect&gid=181000024
    */
    public class UnProtectGovernment : NetDataAnalysisBase
    {
        private NormalForGovern recvScript;
        public UnProtectGovernment(NormalForGovern script)
        {
            // genName starts empty. Like ProtectGovernment, this class sends the receiver's
            // generalID as gid, but it sends no uid.
            genName = string.Empty;
            recvScript = script;
        }
        public int getExp
        {
            get;
            set;
        }
        public int curSol
        {
            get;
            set;
        }
        public int curLevelCoin
        {
            get;
            set;
        }
        public int MyOccuPied
        {
            get;
            set;
        }
        public int government_Protect_status
        {
            get;
            set;
        }
        public int userid
        {
            get;
            set;
        }
        public string genName
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/government"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]
				{
					"cmd=unprotect",
                    "gid=" + recvScript.generalID,
				};
            }
        }
        /// <summary>
        /// The parsed result is passed to RecvNetGovernment_UnProtect when a receiver exists.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGovernment_UnProtect(this);
            }
            return true;
        }
    }
}
