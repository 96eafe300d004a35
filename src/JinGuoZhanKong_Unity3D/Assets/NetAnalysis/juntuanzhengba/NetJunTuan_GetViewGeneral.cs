/*
 * Requests the genList of one user id with cmd=viewGeneral on the group endpoint and hands the
 * reply to UIJuntuanZhenchaGroup. The id is kept in _uID and sent as uID, while the uID property
 * is left unset. genList starts with one default groupGene, and Analysis reads, checks and then
 * notifies.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{    
    public class GetViewGeneral : NetDataAnalysisBase
    {                  
		UIJuntuanZhenchaGroup recvScript = null;
		public GetViewGeneral(UIJuntuanZhenchaGroup script, int uID_send)
		{
			recvScript = script;
            genList = new groupGene[1]{new groupGene()};
			_uID = uID_send;
		}
		public int uID
		{
			get;
			set;
		}
        public groupGene[] genList
        {
            get;
            set;
        }
        public int flag
		{
			get;
			set;
		}
		public int _uID;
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
				return new string[2]{"cmd=viewGeneral", "uID=" + _uID.ToString()};
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
            
			AnalysisCheck();
			
			if (recvScript != null)
			{
				recvScript.RecvNetJunTuan_GetViewGeneral(this);
			}
			return true;
		}
	}
}
