/*
 * Asks /sanguo/hotel for one general's details with cmd=selectGen and the id given at
 * construction. It then hands the handler to WuJiangKaGroupForHotel.RecvGeneralView_ShowGeneral.
 * The string and array members are preset, so a receiver reading them before any values are
 * assigned gets empty strings instead of null.
 */
using Newtonsoft.Json;

namespace NetHotel
{
	public class ShowGeneral : NetDataAnalysisBase
	{
		private WuJiangKaGroupForHotel recvScript;

		/// <summary>
		/// Sent as id= in allparams and fixed for the life of the handler.
		/// </summary>
		private int kind;
		
		public ShowGeneral(WuJiangKaGroupForHotel script, int _kind)
		{
			recvScript = script;
			kind = _kind;
			// linup starts as a one-element array holding an empty string, so linup[0] can be read
			// before the reply is read.
			linup = new string[1];
			linup[0] = string.Empty;
			this.name = string.Empty;
			this.head = string.Empty;
			this.descr = string.Empty;
			this.skilldescr = string.Empty;
			this. skillname = string.Empty;
			this.skillicon = string.Empty;
		}

		#region static data

		public string[] linup {
			get;
			set;
		}

		public string name {
			get;
			set;
		}


		public string head {
			get;
			set;
		}

		public string descr {
			get;
			set;
		}

		public string skilldescr {
			get;
			set;
		}
		
		public string skillname {
			get;
			set;
		}

		public string skillicon {
			get;
			set;
		}

		public int skilllevel {
			get;
			set;
		}

		public int level {
			get;
			set;
		}

		public int level_max {
			get;
			set;
		}

		public int country {
			get;
			set;
		}

		public int hp {
			get;
			set;
		}

		public int att {
			get;
			set;
		}

		public int def {
			get;
			set;
		}

		public int soldiers {
			get;
			set;
		}

		public int quality {
			get;
			set;
		}

		#endregion
		#region implemented abstract members of NetDataAnalysisBase

		public override string url {
			get {
				return NetDataAnalysisBase.urlbase + "/sanguo/hotel";
			}
		}
		
		public override string[] allparams {
			get {
				return new string[2] {
					"cmd=selectGen",
					"id=" + kind
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null){
				recvScript.RecvGeneralView_ShowGeneral(this);
			}
			return true;
		}
		
		#endregion

	}
}
