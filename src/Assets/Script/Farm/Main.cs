/*
 * Request classes for urlbase plus /sanguo/farm, each sending a single cmd and no ids. Analysis
 * passes the object to nio.ReadJsonValue and then to a receiver. RaiseLevel and GetAddKind each
 * have two constructors for two script types, and each constructor fills only its own receiver
 * field, so at most one of the two Recv calls runs per instance.
 */
using UnityEngine;
namespace Farm
{
    public class GetCurStatus : NetDataAnalysisBase
    {
        private NormalGroupForFarm recvScript;
        /// <summary>
        /// Reports to NormalGroupForFarm through RecvNetFarm_GetCurStatus. The reason codes below
        /// are documented but not checked here, so acting on them is left to the receiver.
        /// </summary>
        public GetCurStatus(NormalGroupForFarm script)
        {
            recvScript = script;
        }
        /// <summary>
        /// 0：成功
        /// -1：粮草建筑等级不足
        /// -2：元宝数不足
        /// </summary>
        public int reason { get; set; }
        public int needLevel { get; set; }
        public int needCoin { get; set; }
        public int curLevel { get; set; }
        public int curCoin { get; set; }
        public int curFarmLevel { get; set; }
        public int getFood { get; set; }
        public int flag { get; set; }
        public override string url { get { return urlbase + "/sanguo/farm"; } }
        public override string[] allparams { get { return new string[] { "cmd=main" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvNetFarm_GetCurStatus(this);
            return true;
        }
    }
    public class RaiseLevel : NetDataAnalysisBase
    {
        private NormalGroupForFarm recvScript;
        private UIForFarmMsg recvScript1;
        /// <summary>
        /// Leaves recvScript1 null, so Analysis calls only the NormalGroupForFarm method.
        /// </summary>
        public RaiseLevel(NormalGroupForFarm script)
        {
            recvScript = script;
        }
        public RaiseLevel(UIForFarmMsg script)
        {
            recvScript1 = script;
        }
        public int needTime { get; set; }
        public int curCoin { get; set; }
        public int needLevelGold { get; set; }
        public override string url { get { return urlbase + "/sanguo/farm"; } }
        public override string[] allparams { get { return new string[] { "cmd=raisePress" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            // Both receiver fields are checked in turn; one instance has at most one set, since
            // each constructor assigns only one.
            if (recvScript != null) recvScript.RecvNetFarm_RaiseLevel(this);
            if (recvScript1 != null) recvScript1.RecvNetFarm_RaiseLevel(this);
            return true;
        }
    }
    public class UpdateDataFarm : NetDataAnalysisBase
    {
        /// <summary>
        /// Reports to a Cropland script and carries remainTime besides the fields GetCurStatus also
        /// has.
        /// </summary>
        private Cropland recvScript;
        public UpdateDataFarm(Cropland script)
        {
            recvScript = script;
        }

        public int needLevel { get; set; }
        public int needCoin { get; set; }
        public int curLevel { get; set; }
        public int curCoin { get; set; }
        public int curFarmLevel { get; set; }
        public int getFood { get; set; }
        public int remainTime { get; set; }
        public override string url { get { return urlbase + "/sanguo/farm"; } }
        /// <summary>
        /// The request carries only the cmd; no time or id from the client is added.
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=raiseCountTimeComplete" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvNetFarm_UpdateDataFarm(this);
            return true;
        }
    }
    public class GetAddKind : NetDataAnalysisBase
    {
        private ZhongShiGroup recvScript;
        private UIForFarmMsg recvScript1;
        public GetAddKind(ZhongShiGroup script)
        {
            // sysFarm starts as a new Sys_Farm in both constructors, so receivers don't see null
            // before the reply.
            sysFarm = new Sys_Farm();
            recvScript = script;
        }
        public GetAddKind(UIForFarmMsg script)
        {
            sysFarm = new Sys_Farm();
            recvScript1 = script;
        }
        public int addKind { get; set; }
        public int needGold { get; set; }
        public Sys_Farm sysFarm {get;set;}
        public override string url { get { return urlbase + "/sanguo/farm"; } }
        public override string[] allparams { get { return new string[] { "cmd=addPress" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvNetFarm_GetAddKind(this);
            if (recvScript1 != null) recvScript1.RecvNetFarm_GetAddKind(this);
            return true;
        }
    }
}
