/*
 * Builds the government requests to /sanguo/government: reading its current status, raising its
 * level, completing a timed raise, adding quantity, and paying to speed up. Each class reads the
 * JSON reply into itself with nio.ReadJsonValue and passes itself to whichever receiver it was
 * given. Most values stay on the request object. finishTime in GetCurStatus and trueTime in both
 * status classes write into GamePlayer state as deadlines on Unity's realtimeSinceStartup clock.
 */
using UnityEngine;
using Encounter;


namespace NetGovernment
{
	public class GetCurStatus : NetDataAnalysisBase
	{
		private NormalForGovern recvScript;
		
		public GetCurStatus(NormalForGovern script)
		{
			protectGeneralName = string.Empty;
			protectGeneralPic = string.Empty;
			userName = string.Empty;
			userPic = string.Empty;

			recvScript = script;
		}

		public int status { get; set; }

		public int cdTime { get; set; }

		public int needUserLevel { get; set; }

		public int freeCoinTimes { get; set; }

		public int curUserLevel { get; set; }


		public int protectStatus { get; set; }

		public int freeCoinMax { get; set; }

		public int curLevel { get; set; }

		public int curCoin { get; set; }

		public int userId { get; set; }

		/// <summary>
		/// Writes GamePlayer.Instance.government.finish_time as the remaining seconds plus
		/// realtimeSinceStartup; for example, 300 at realtime 50 stores 350. The getter returns
		/// that deadline, not the time left.
		/// </summary>
		public double finishTime
		{
			get
			{
				return GamePlayer.Instance.government.finish_time;
			}
			set
			{
				GamePlayer.Instance.government.finish_time = value + Time.realtimeSinceStartup;
			}
		}

		public int curLevelCoin { get; set; }

		public int nextLevelCoin { get; set; }

		public int needCoin { get; set; }

		public int getCoin { get; set; }

		public string protectGeneralName { get; set; }

		public string protectGeneralPic { get; set; }

		public int goldTimes { get; set; }

		public int goldMax { get; set; }

		public int remainTime { get; set; }

		public int reason { get; set; }

		
		public int genId { get; set; }
		
		
		public string userName { get; set; }
		
		public string userPic { get; set; }

		/// <summary>
		/// Stored as now plus the received value in users.freeTimeGov, which
		/// UpdateDataGovernment.trueTime also writes.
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

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/government";
			}
		}
		public override string[] allparams
		{
			get
			{
				// Sends the current player's own id taken from GamePlayer.Instance.users.
				return new string[]{"cmd=main","uID=" + GamePlayer.Instance.users.id.ToString()};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);

			if( recvScript != null)
			{
				recvScript.RecvNetGovernment_GetCurStatus(this);
			}
			return true;
		}
	}

	public class RaiseLevel : NetDataAnalysisBase
	{
		private NormalForGovern recvScript;
		private UIForGovernMsg recvScript1;
		public int _kind;

		/// <summary>
		/// There are two constructors for two kinds of UI receiver, and each sets only one of them.
		/// Analysis notifies whichever is non-null.
		/// </summary>
		public RaiseLevel(NormalForGovern script, int send_kind)
		{
			_kind = send_kind;
			recvScript = script;
		}

		public RaiseLevel(UIForGovernMsg script, int send_kind)
		{
			_kind = send_kind;
			recvScript1 = script;
		}

		public int needTime { get; set; }
		
		public int curCoin { get; set; }

		public int needGold { get; set; }

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/government";
			}
		}
		public override string[] allparams
		{
			get
			{
				// _kind is appended by string concatenation, so kind 2 yields kind=2.
				return new string[]{"cmd=raisePress","kind=" + _kind};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);

			if( recvScript != null)
			{
				recvScript.RecvNetGovernment_RaiseLevel(this);
			}
			if( recvScript1 != null)
			{
				recvScript1.RecvNetGovernment_RaiseLevel(this);
			}
			return true;
		}
	}

	public class UpdateDataGovernment : NetDataAnalysisBase
	{
		private Government recvScript;

		public UpdateDataGovernment(Government script)
		{
			protectGeneralName = string.Empty;
			protectGeneralPic = string.Empty;
			userPic = string.Empty;
			userName = string.Empty;

			recvScript = script;
		}


		public int remainTime { get; set; }
		public int genId { get; set; }

		public int status { get; set; }
		
		public int cdTime { get; set; }
		
		public int needUserLevel { get; set; }
		
		public int freeCoinTimes { get; set; }
		
		public int curUserLevel { get; set; }


		public int protectStatus { get; set; }
		
		public int freeCoinMax { get; set; }
		
		public int curLevel { get; set; }
		
		public int curCoin { get; set; }
		
		public int userId { get; set; }
		
		/// <summary>
		/// Unlike GetCurStatus.finishTime, this is a plain int kept on the object as received, with
		/// no deadline conversion.
		/// </summary>
		public int finishTime { get; set; }
		
		public int curLevelCoin { get; set; }
		
		public int nextLevelCoin { get; set; }
		
		public int needCoin { get; set; }
		
		public int getCoin { get; set; }
		
		public string protectGeneralName { get; set; }
		
		public string protectGeneralPic { get; set; }
		
		public int goldTimes { get; set; }
		
		public int goldMax { get; set; }

		public int flag { get; set; }

		public int cmStatus { get; set; }
		
		
		public string userPic { get; set; }
		
		
		public string userName { get; set; }

		/// <summary>
		/// Same conversion and shared field as GetCurStatus.trueTime, so whichever reply is parsed
		/// last sets the deadline.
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

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/government";
			}
		}
		public override string[] allparams
		{
			get
			{
				return new string[]{"cmd=raiseCountTimeComplete"};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);

			if( recvScript != null)
			{
				recvScript.RecvNetGovernment_UpdateDataGovernment(this);
			}
			return true;
		}
	}

	public class AddQuantity : NetDataAnalysisBase
	{
		private Government recvScript;

		public AddQuantity(Government script)
		{
			recvScript = script;
		}
		
		public int curCoin { get; set; }
		
		public int quantity { get; set; }
		
		public int remainTime { get; set; }

		public int status { get; set; }

		public int freeCoinTimes { get; set; }

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/government";
			}
		}
		public override string[] allparams
		{
			get
			{
				// Only the command is sent.
				return new string[]{"cmd=addQuantity"};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);

			if( recvScript != null)
			{
				recvScript.RecvNetGovernment_AddQuantity(this);
			}
			return true;
		}
	}
	
	public class SpeedUpPress : NetDataAnalysisBase
	{
		private UIForGovernMsg recvScript;
		
		public SpeedUpPress(UIForGovernMsg script)
		{
			recvScript = script;
		}

		
		public int needGold { get; set; }

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/government";
			}
		}
		public override string[] allparams
		{
			get
			{
				return new string[]{"cmd=speedUpPress"};
			}
		}
		
		/// <summary>
		/// Parses the reply, then hands it to the UIForGovernMsg receiver if one was given.
		/// </summary>
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			if( recvScript != null)
			{
				recvScript.RecvNetGovernment_SpeedUpPress(this);
			}
			return true;
		}
	}
}
