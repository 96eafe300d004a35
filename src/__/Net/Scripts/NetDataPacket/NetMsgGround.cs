/*
 * Request and response types for the drill ground, all sent to urlbase plus /sanguo/ground and
 * nested in NetGround. Each one stores its receiver, plus for some a general id, kind or slot
 * index, and builds a cmd-based parameter list from them. In Analysis it fills its properties
 * through NetIO.ReadJsonValue and hands itself to one callback on the receiver. GeneralInfo and
 * TringInfo are the element types of RaiseTraining's two lists. GetCurStatus turns its cd_time
 * into a point on the Time.realtimeSinceStartup clock, while the other cd_time properties keep the
 * value exactly as set.
 */
using UnityEngine;

/// <summary>
/// Serves only as a container with no members of its own, so each request is named NetGround.X.
/// </summary>
public class NetGround
{
    //校场情况
    //http://192.168.1.252:8888/sanguo/ground?cmd=main
    //<result>1</result>
    //<Cd_time>1407629060</Cd_time>
    //<count>5</count>
    //<usecount>2</usecount>
    //<needLevel>2</needLevel>
    //<needCoin>200</needCoin>
    //<gold>13</gold>
    //<time>-1</time>
    public class GetCurStatus : NetDataAnalysisBase
    {
        NormalGroupForJiaoChang recvScript;
        public GetCurStatus(NormalGroupForJiaoChang script)
        {
            // Only the receiver is stored; every count and cost starts at zero until parsing.
            recvScript = script;
        }
        public int needLevel
        {
            get;
            set;
        }
        public int needCoin
        {
            get;
            set;
        }
        public int count
        {
            get;
            set;
        }
        public int usecount
        {
            get;
            set;
        }
        public int gold
        {
            get;
            set;
        }

        /// <summary>
        /// _cd_time holds a point on the Time.realtimeSinceStartup clock, not the raw value,
        /// because the setter adds the current time. Example: 600 set at 50 seconds after startup
        /// stores 650. cd_time then reads 650, and subtracting the current realtimeSinceStartup
        /// gives the seconds left.
        /// </summary>
        float _cd_time;
        public float cd_time
        {
            get
            {
                return _cd_time;
            }
            set
            {
                _cd_time = value + Time.realtimeSinceStartup;
            }
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                // Sends only cmd=main. needLevel, needCoin, count, usecount, gold and cd_time all
                // come from the reply.
                return new string[]{
                    "cmd=main",
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_GetCurStatus(this);
            }
            return true;
        }
    }
    //校场刷新
    //http://192.168.1.252:8888/sanguo/ground?cmd=raiseGround	通用
    //<cmd>raiseGround</cmd>
    //<result>1</result>
    //<Cd_time>600</Cd_time>
    //<curCoin>3191</curCoin>
    public class RaiseLevel : NetDataAnalysisBase
    {
        private UIForNormalGroup recvScript;
        /// <summary>
        /// The receiver here is a UIForNormalGroup rather than the NormalGroupForJiaoChang that
        /// GetCurStatus uses.
        /// </summary>
        public RaiseLevel(UIForNormalGroup script)
        {
            recvScript = script;
        }
        public int curCoin
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike GetCurStatus.cd_time, this is a plain int kept as set, with no clock offset.
        /// </summary>
        public int cd_time
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
					"cmd=raiseGround",
				};
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_RaiseLevel(this);
            }
            return true;
        }
    }
    public class UpdateDateDrillGround : NetDataAnalysisBase
    {
        private DirllGround recvScript;
        /// <summary>
        /// Sends raiseCountTimeComplete and reports remainTime to a DirllGround receiver.
        /// </summary>
        public UpdateDateDrillGround(DirllGround script)
        {
            recvScript = script;
        }
        public int remainTime
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
					"cmd=raiseCountTimeComplete",
				};
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_UpdateDateDrillGround(this);
            }
            return true;
        }
    }
    public class AddTraining : NetDataAnalysisBase
    {
        NormalGroupForJiaoChang recvScript;
        /// <summary>
        /// Sends cmd=addTraining with no arguments. The reply is read into curGold, Pos_opend and
        /// usecount.
        /// </summary>
        public AddTraining(NormalGroupForJiaoChang script)
        {
            recvScript = script;
        }
        public int curGold
        {
            get;
            set;
        }
        public int Pos_opend
        {
            get;
            set;
        }
        public int usecount
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
					"cmd=addTraining",
				};
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_AddTraining(this);
            }
            return true;
        }
    }
    public class Tring : NetDataAnalysisBase
    {
        XunLianGroupForJiaoChang recvScript;
        int geneId;
        int kind;
        /// <summary>
        /// id is sent as geneId and _kind as kind, and both are fixed at construction. Example: id
        /// 5 and kind 2 give cmd=addGenel, geneId=5, kind=2.
        /// </summary>
        public Tring(XunLianGroupForJiaoChang script, int id, int _kind)
        {
            recvScript = script;
            geneId = id;
            kind = _kind;
        }
        public int curcoin
        {
            get;
            set;
        }
        public int status
        {
            get;
            set;
        }
        /// <summary>
        /// This cd_time is a long taken as given, with no offset, unlike GetCurStatus.cd_time.
        /// </summary>
        public long cd_time
        {
            get;
            set;
        }
        public int index
        {
            get;
            set;
        }

        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
					"cmd=addGenel",
                    "geneId=" + geneId,
                    "kind=" + kind
				};
            }
        }
        /// <summary>
        /// curcoin, status, cd_time and index are parsed, then passed to RecvNetGround_XunLian.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_XunLian(this);
            }
            return true;
        }
    }
    public class SpeedUpGround : NetDataAnalysisBase
    {
        UIForJiasushengjiGroup recvScript;
        public SpeedUpGround(UIForJiasushengjiGroup script)
        {
            recvScript = script;
        }
        public int curGold
        {
            get;
            set;
        }
        /// <summary>
        /// A float kept exactly as set; no startup time is added.
        /// </summary>
        public float cd_time
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
					"cmd=speedUpPress",
				};
            }
        }
        /// <summary>
        /// The parsed curGold and cd_time go to RecvNetGround_Querenjiasushengji.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_Querenjiasushengji(this);
            }
            return true;
        }
    }
    public class GeneralInfo
    {
        /// <summary>
        /// name and head start empty, and the numeric fields start at zero.
        /// </summary>
        public GeneralInfo()
        {
            name = string.Empty;
            head = string.Empty;
        }
        public int id
        {
            get;
            set;
        }
        public int level
        {
            get;
            set;
        }
        public int exp
        {
            get;
            set;
        }
        public int countryId
        {
            get;
            set;
        }
        public int quality
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string head
        {
            get;
            set;
        }
        public int need_exp
        {
            get;
            set;
        }
    }
    public class TringInfo
    {
        public TringInfo()
        {
            // Sets stauts to 0, which is also the int default, so a new entry reads 0 either way.
            stauts = 0;
        }
        public int stauts
        {
            get;
            set;
        }
        public int id
        {
            get;
            set;
        }
        /// <summary>
        /// A float taken as given, with no clock offset.
        /// </summary>
        public float cd_time
        {
            get;
            set;
        }
        public int index
        {
            get;
            set;
        }
    }
    public class RaiseTraining : NetDataAnalysisBase
    {
        XunLianGroupForJiaoChang recvScript;
        /// <summary>
        /// Both lists start with one default element, so generals and trings are non-empty before
        /// parsing. The numeric properties start at zero.
        /// </summary>
        public RaiseTraining(XunLianGroupForJiaoChang script)
        {
            recvScript = script;
            generals = new GeneralInfo[1];
            generals[0] = new GeneralInfo();
            trings = new TringInfo[1];
            trings[0] = new TringInfo();
        }
        public int exp4
        {
            get;
            set;
        }
        public int exp8
        {
            get;
            set;
        }
        public int coin4
        {
            get;
            set;
        }
        public int coin8
        {
            get;
            set;
        }
        public int page
        {
            get;
            set;
        }
        public GeneralInfo[] generals
        {
            get;
            set;
        }
        public TringInfo[] trings
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                // Only the command is sent. page is read from the reply, not requested.
                return new string[]{
                    "cmd=raiseTraining",
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_RaiseTraining(this);
            }
            return true;
        }
    }
    public class SpeedUpGenel : NetDataAnalysisBase
    {
        XunLianGroupForJiaoChang recvScript;
        int status0;
        /// <summary>
        /// The index argument is sent under the name status0. Example: index 1 gives
        /// cmd=speedUpGenel, status0=1.
        /// </summary>
        public SpeedUpGenel(XunLianGroupForJiaoChang script,int index)
        {
            recvScript = script;
            status0 = index;
        }
        public int curGold
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=speedUpGenel",
                    "status0=" + status0,
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_SpeedUp(this);
            }
            return true;
        }
    }
    public class Harvest : NetDataAnalysisBase
    {
        XunLianGroupForJiaoChang recvScript;
        int status0;
        /// <summary>
        /// Sends the same status0 parameter as SpeedUpGenel but with cmd=harvest. addexp and
        /// curLevel come from the reply.
        /// </summary>
        public Harvest(XunLianGroupForJiaoChang script, int index)
        {
            recvScript = script;
            status0 = index;
        }
        public int addexp
        {
            get;
            set;
        }
        public int curLevel
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=harvest",
                    "status0=" + status0
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_Harvest(this);
            }
            return true;
        }
    }
    public class Promptting : NetDataAnalysisBase
    {
        UIForJiasushengjiGroup recvScript;
        int m_nKindID;
        /// <summary>
        /// Promptting and Promptting_1 send the same Prompt command with kind. They differ only in
        /// receiver type and callback, which is RecvNetGround_Onjiasushengji here.
        /// </summary>
        public Promptting(UIForJiasushengjiGroup script, int nKindID)
        {
            recvScript = script;
            m_nKindID = nKindID;
        }
        public int needgold
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=Prompt",
                    "kind=" + m_nKindID,
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_Onjiasushengji(this);
            }
            return true;
        }
    }
    public class Promptting_1 : NetDataAnalysisBase
    {
        XunLianGroupForJiaoChang recvScript;
        int m_nKindID;
        /// <summary>
        /// Same request as Promptting. The needgold reply goes to
        /// XunLianGroupForJiaoChang.RecvNetGround_OnJiaSu.
        /// </summary>
        public Promptting_1(XunLianGroupForJiaoChang script, int nKindID)
        {
            recvScript = script;
            m_nKindID = nKindID;
        }
        public int needgold
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/ground"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=Prompt",
                    "kind=" + m_nKindID,
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGround_OnJiaSu(this);
            }
            return true;
        }
    }
}
