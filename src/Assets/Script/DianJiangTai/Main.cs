/*
 * Two request classes for urlbase plus /sanguo/groupConfig, both reporting to UIForDianJiangTai.
 * Main asks with cmd=main and gets back lists and counts, while SaveGroup sends five ids with
 * cmd=save. SaveGroup alone calls AnalysisCheck between reading the reply and notifying the
 * receiver.
 */
using UnityEngine;
namespace DianJiangTai
{
    public class Main : NetDataAnalysisBase
    {
        private UIForDianJiangTai recvScript;
        public Main(UIForDianJiangTai script)
        {
            // upList and downList start as [0] and generalList with one default Data_General, so
            // none is null before the reply.
            upList = new int[1];
            upList[0] = 0;
            downList = new int[1];
            downList[0] = 0;
            generalList = new Data_General[1];
            generalList[0] = new Data_General();
            recvScript = script;
        }
        public int[] upList { get; set; }
        public Data_General[] generalList { get; set; }
        public int[] downList { get; set; }
        public int groupSolNum { get; set; }
        public int totalSolNum { get; set; }
        public int group_num { get; set; }
        public override string url { get { return urlbase + "/sanguo/groupConfig"; } }
        public override string[] allparams { get { return new string[] { "cmd=main" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvMain(this);
            return true;
        }
    }
    public class SaveGroup : NetDataAnalysisBase
    {
        private UIForDianJiangTai recvScript;
        private System.Collections.Generic.List<int> upList;
        public SaveGroup(UIForDianJiangTai _script, System.Collections.Generic.List<int> realList)
        {
            recvScript = _script;
            // Copies realList, so the padding never changes the caller's list. A null realList
            // makes the List constructor throw.
            upList = new System.Collections.Generic.List<int>( realList );
            // Pads with 0 up to five entries; for example, [7,3] becomes [7,3,0,0,0]. A longer
            // list is kept whole, but allparams sends only the first five.
            for (int i = 0; i < 5; i++)
            {
                if ( i >= upList.Count )
                {
                    upList.Add( 0 );
                }
            }
        }
        public int groupSolNum { get; set; }
        public override string url { get { return urlbase + "/sanguo/groupConfig"; } }
        public override string[] allparams { get { return new string[] { "cmd=save", "id1=" + upList[0].ToString(), "id2=" + upList[1].ToString(), "id3=" + upList[2].ToString(), "id4=" + upList[3].ToString(), "id5=" + upList[4].ToString() }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            if (recvScript != null) recvScript.RecvSaveGroup(this);
            return true;
        }
    }
}
