/*
 * Sends cmd=freshTime to /sanguo/hotel and reads the reply into a separate Kind object. That Kind
 * is then forwarded to ZhaoMuGroupForHotel.RecvNetHotel_GetAddKind.
 */
using Newtonsoft.Json;
using NetHotel;

namespace NetHotel
{
	public class FreshTime : NetDataAnalysisBase
	{
		 private Kind kind;

		private ZhaoMuGroupForHotel recvScript;

		public FreshTime(ZhaoMuGroupForHotel script)
		{
			this.kind = new Kind();
			recvScript = script;
		}

		#region implemented abstract members of NetDataAnalysisBase

		public override string url {
			get {
				return NetDataAnalysisBase.urlbase + "/sanguo/hotel";
			}
		}
		
		public override string[] allparams {
			get {
				return new string[1] {
					"cmd=freshTime"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this.kind);
			// flag and reason are copied from kind before AnalysisCheck, because the reply went
			// into kind and not into this handler's own members.
			this.flag = this.kind.flag;
			this.reason = this.kind.reason;
			AnalysisCheck();
			if (null != recvScript)
			{
				recvScript.RecvNetHotel_GetAddKind(kind);
			}
			return true;
		}

		#endregion
	}
}
