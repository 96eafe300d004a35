/*
 * Sends cmd=startBattle for another player's id and stores the battle data in the shared
 * GamePlayer.Instance.lastEncounter. The constructor replaces lastEncounter with a new Encounter,
 * then seeds the force arrays through properties that read and write lastEncounter.force directly,
 * so this object holds no copy of them. Analysis reads the response, has lastEncounter.AnalysisMsg
 * process juben, runs AnalysisCheck, and then notifies UIForJunTuanTanchu. Building a new request
 * discards the previous encounter.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{
    public class GetStartBattle : NetDataAnalysisBase
    {            
		UIForJunTuanTanchu recvScript = null;                                        
		public GetStartBattle(UIForJunTuanTanchu script, int _otherUserID)
		{
			recvScript = script;
            otherUserID = _otherUserID;
            // This must come before the four assignments below. Their setters write into
            // lastEncounter.force, so doing them first would write into the encounter that is
            // about to be replaced.
            GamePlayer.Instance.lastEncounter = new Encounter.Encounter();
            own_gene = new Encounter.EncouterGeneral[1] { new Encounter.EncouterGeneral() };
            ene_gene = new Encounter.EncouterGeneral[1] { new Encounter.EncouterGeneral() };
            hiList = new Encounter.HIList[1] { new Encounter.HIList() };
            juben = new string[1] { string.Empty };
        }
        /// <summary>
        /// There is no backing field: both accessors go to lastEncounter.force. A later request
        /// that replaces lastEncounter therefore changes what this returns.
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
        /// <summary>
        /// This array is also stored on lastEncounter.force, and Analysis passes it to AnalysisMsg.
        /// </summary>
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
        public Encounter.HIList[] hiList
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.hiList;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.hiList = value;
            }
        }
        public int rank
        {
            get;
            set;
        }
        public int query
        {
            get;
            set;
        }
        public int enemyId
        {
            get;
            set;
        }
        public int getCoin
        {
            get;
            set;
        }
        public int flag
        {
            get;
            set;
        }
        public int lose
        {
            get;
            set;
        }
        public int deadSol
        {
            get;
            set;
        }
        public int getSol
        {
            get;
            set;
        }
        public int curSol
        {
            get;
            set;
        }
        public int injuredSol
        {
            get;
            set;
        }
        public int ownWin
        {
            get;
            set;
        }
        public int eneWin
        {
            get;
            set;
        }
        public int final
        {
            get;
            set;
        }
        public int cmStatus
        {
            get;
            set;
        }
        public int ownGenID;
        public int otherUserID;
        public int otherGenID;
        public int _query;

        public override string url
        {
            get
            {
                return urlbase + "/sanguo/group";
            }
        }

        public override string[] allparams
        {
			get
			{
				// Only otherUserID is sent, under the name playerId. Example: 88 gives
				// "playerId=88".
				return new string[2]{ "cmd=startBattle", "playerId=" + otherUserID.ToString()};
			}
        }

        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);

            // This runs before AnalysisCheck and the UI callback, so the encounter has already
            // processed juben when UIForJunTuanTanchu is called.
            GamePlayer.Instance.lastEncounter.AnalysisMsg(juben);
            
			AnalysisCheck();

            if (recvScript != null)
            {
                recvScript.RecvNetJunTuan_GetStartBattle(this);
            }

            return true;
        }
    }
}
