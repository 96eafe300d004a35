/*
 * Loads a battle replay from /sanguo/replay by rid and type, stores the decoded battle in the
 * shared GamePlayer.Instance.lastEncounter, and then notifies one of three report screens. Each
 * constructor replaces lastEncounter with a fresh Encounter. The own_gen, ene_gen, juben and
 * hiList properties read and write straight through to lastEncounter.force, so parsing fills the
 * global encounter rather than this object. The reply is parsed twice: first for the outer fields,
 * including the replay text, then for the JSON built from that text. AnalysisMsg runs on juben
 * before any receiver is called.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

using Newtonsoft.Json;
using Encounter;

/********************************************************
 * 
 * 群英会对局回放处理类
 * /sanguo/replay?cmd=main&uID=123
 * jsonParam={"rid":123}
 * uiID=123
 * 返回：{"observer":"坐山观虎斗",
 *        "force":[ 
 *          { cGenes:[{"star_level":0,"exp":0.0,"name":"张辽","gid":59}, {...}, {...},{...},{...}],
 *            user_Id:5,
 *            userName:"name",
 *            level:1,
 *            country:"魏"
 *          }{},{}],
 *        "rid":"428",
 *        "cmStatus":0
 *       }
 * 
 * 过程数据：{ juben:[], { hiList:[{ army0:1, army1:0, type:4, gen0:1, gen1:1, sord0:150, sord1:150, sout0:10, sout1:5},{},{} ],
 *                          own_gene:[{ gID:59, ammInAttr:90, ammInDef:40, ammReCover:20, deThr:20, killValue:150 },{},{},{},{}],
 *                          ene_gene:[{ gID:1, ammInAttr:230, ammInDef:50, ammReCover:40, deThr:40, killValue:120 },{},{},{},{}] 
 *                        } 
 *        }   
 * 
 * **************************************************/
namespace NetReplayBattle
{ 
    //----------------replayBattle--------------

    public class replayBattle : NetDataAnalysisBase
    {
        private UIForZhanbaoGroup recvScript1;

        private UIForJJCZhanbaoGroup recvScript2;

        private UIForJuntuanZhanbaoGroup recvScript3;


        /// <summary>
        /// _rid and _type are the values sent in the query; rid and type further down are the
        /// properties filled from the reply.
        /// </summary>
        public int _rid;

        public int _type;


        
        /// <summary>
        /// Only the receiver passed here is set and the other two stay null, so Analysis calls back
        /// only this screen. The other two constructors follow the same pattern for their own
        /// receiver types.
        /// </summary>
        public replayBattle(UIForZhanbaoGroup script1, int send_rid, int send_type)
        {
            recvScript1 = script1;

            _rid = send_rid;

            _type = send_type;

            this.replay = string.Empty;

            // lastEncounter is replaced before any reply is read, because the forwarding
            // properties below write into its force.
            GamePlayer.Instance.lastEncounter = new Encounter.Encounter();

        }

        public replayBattle(UIForJJCZhanbaoGroup script2, int send_rid, int send_type)
        {
            recvScript2 = script2;

            _rid = send_rid;

            _type = send_type;

            this.replay = string.Empty;

            GamePlayer.Instance.lastEncounter = new Encounter.Encounter();

        }

        public replayBattle(UIForJuntuanZhanbaoGroup script3, int send_rid, int send_type)
        {
            recvScript3 = script3;

            _rid = send_rid;

            _type = send_type;

            this.replay = string.Empty;

            GamePlayer.Instance.lastEncounter = new Encounter.Encounter();

        }

        /// <summary>
        /// Reads and writes GamePlayer.Instance.lastEncounter.force.own_gene, so a value set here
        /// is seen by any code that reads lastEncounter later; ene_gen, juben and hiList work the
        /// same way.
        /// </summary>
        public Encounter.EncouterGeneral[] own_gen
        {
            set { GamePlayer.Instance.lastEncounter.force.own_gene = value; }
            get { return GamePlayer.Instance.lastEncounter.force.own_gene; }
        }

        public Encounter.EncouterGeneral[] ene_gen
        {
            set { GamePlayer.Instance.lastEncounter.force.ene_gene = value; }
            get { return GamePlayer.Instance.lastEncounter.force.ene_gene; }
        }

        public string[] juben
        {
            set { GamePlayer.Instance.lastEncounter.force.juben = value; }
            get { return GamePlayer.Instance.lastEncounter.force.juben; }
        }

        public Encounter.HIList[] hiList
        {
            set { GamePlayer.Instance.lastEncounter.force.hiList = value; }
            get { return GamePlayer.Instance.lastEncounter.force.hiList; }
        }

        
        public string replay { get; set; }

        public int rid {get; set;}

        public int type {get; set;}


        
        public override string url { get { return urlbase + "/sanguo/replay"; } }


        public override string[] allparams
        {
            get { return new string[] { "cmd=main", "rid=" + _rid.ToString(), "type=" + _type.ToString()}; }

        }

        public override bool Analysis(NetIO nio)
        {      
            nio.ReadJsonValue(this);

            // The replay text holds its inner data with escaped quotes. Each backslash-quote pair
            // is replaced with a plain quote, and the result is wrapped in braces to form an
            // object. For example, the text \"juben\":[] becomes {"juben":[]}.
            nio.SetJsonAnalysis("{" + replay.Replace("\\\"","\"") + "}");

            // This second read uses the JSON set just above and fills the properties that come
            // from the replay text, such as juben and hiList.
            nio.ReadJsonValue(this);


            AnalysisCheck();


            // AnalysisMsg is given the juben just read and runs before the callbacks, so the
            // receivers get an encounter that is already processed.
            GamePlayer.Instance.lastEncounter.AnalysisMsg(juben);
            

            if (null != recvScript1) recvScript1.RecvNetQYH_Replay(this);

            if (null != recvScript2) recvScript2.RecvNetJJC_Replay(this);

            if (null != recvScript3) recvScript3.RecvNetJT_Replay(this); 

            return true;
        }
    }



}
