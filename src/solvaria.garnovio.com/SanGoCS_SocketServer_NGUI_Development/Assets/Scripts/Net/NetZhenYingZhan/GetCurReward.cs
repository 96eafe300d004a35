/*
 * Sends cmd=clickReward with a type and a markId to the camp endpoint. It has nio read the reply
 * into this object and runs AnalysisCheck. It then notifies whichever of three screens the
 * constructor stored.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetZhenYingZhan
{
    public class GetCurReward : NetDataAnalysisBase
    {
		private UIForZhenYingZhan recvScript;
		private UIForZhaohuijiangli recvScript1;
		private UIForDuizhenGroup recvScript2;
		/// <summary>
		/// _type and _markId are what allparams sends; the type and markId properties further down
		/// are separate and are not set by the constructors.
		/// </summary>
		public int _type;
		public int _markId;
		
		/// <summary>
		/// There are three constructors, one per screen type, and each sets only its own field, so
		/// Analysis calls exactly one of the three callbacks.
		/// </summary>
		public GetCurReward (UIForDuizhenGroup script,int send_type,int send_markId)
		{
			_type = send_type;
			_markId = send_markId;
			recvScript2 = script;
			surplusTime = string.Empty;
		}
		
		public GetCurReward (UIForZhenYingZhan script,int send_type,int send_markId)
		{
			_type = send_type;
			_markId = send_markId;
			recvScript = script;
			surplusTime = string.Empty;
		}
		
		public GetCurReward (UIForZhaohuijiangli script,int send_type,int send_markId)
		{
			_type = send_type;
			_markId = send_markId;
			recvScript1 = script;
			surplusTime = string.Empty;
		}

		public int get_work_num { get; set; }

		public int get_sol_num { get; set; }

		public int user_curWork { get; set; }

		public int user_curSol { get; set; }
		
		/// <summary>
		/// Starts empty; unlike the float surplusTime on the camp GetCurStatus, this one is a plain
		/// string stored on this object.
		/// </summary>
		public string surplusTime { get; set; }

		public int flag { get; set; }

		public int type { get; set; }

		public int markId { get; set; }
		
        public override string url
        {
            get
            {
                return urlbase + "/sanguo/camp";
            }
        }

        public override string[] allparams
        {
            get
            {
				return new string[] {
					"cmd=clickReward",
					"type="+_type.ToString(),
					"markId="+_markId.ToString()
				};
            }
        }

        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue<GetCurReward> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetZhenYingZhan_GetCurreward(this);
			}
			
			if(recvScript1!=null)
			{
				recvScript1.RecvNetZhenYingZhan_GetCurrewardZhaohui(this);
			}
			
			if(recvScript2!=null)
			{
				recvScript2.RecvNetZhenYingZhan_GetCurrewardNo1(this);
			}
			
			return true;
        }
    }
}
