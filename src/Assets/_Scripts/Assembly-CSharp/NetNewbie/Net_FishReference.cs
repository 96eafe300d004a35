/*
 * Requests fish entries from three fishReference endpoints and keeps the returned list in
 * GamePlayer.Instance.leadList. FishReference asks for step 1 and hands itself to the
 * UIForNewbieLead that created it. Changefish ignores its reply and at once sends a Getfish
 * through the scene's GameLogic. Getfish only refreshes the shared list. FishReference and Getfish
 * both expose fishList as a pass-through to leadList, so the list lives in the player singleton
 * rather than on the request objects.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace NetNewbie
{
	public class FishReference : NetDataAnalysisBase{

		private UIForNewbieLead recvScript;

	/// <summary>
	/// Because fishList forwards to GamePlayer.Instance.leadList, building this request already
	/// replaces the shared list with a single blank FishList, which stays there until the reply
	/// arrives.
	/// </summary>
	public FishReference(UIForNewbieLead script){
			recvScript = script;
		  fishList = new FishList[1];
		  fishList[0] = new FishList();
		}
		public FishList[] fishList{
			get{ return GamePlayer.Instance.leadList; }
			set{ GamePlayer.Instance.leadList = value; }
		}

		public override string url
		{
			get{ return urlbase + "/sanguo/fishReference/jiajuben"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"step=1"
			}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
				if(recvScript != null){
				recvScript.RecvFishReference(this);
		}
			return true;
		}
		
	}
	public class FishList{
		public FishList()
		{
			target = string.Empty;
			pre_condition = string.Empty;
		}
		public int id{get;set;}
		public int mid{get;set;}
		public int level{get;set;}
		public int LV{get;set;}
		public string pre_condition{get;set;}
		public string target{get;set;}
		public int arrow{get;set;}
		public int flag{get;set;}

	}
	public class Changefish : NetDataAnalysisBase{
		public Changefish()
		{

		}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/fishReference/changefish"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
					
				}; }
		}
		public override bool Analysis (NetIO nio)
		{
				// Needs a GameObject tagged Main with a GameLogic somewhere under it. The Getfish
				// sent here is what actually reloads leadList.
				GameObject MainObject = GameObject.FindGameObjectWithTag("Main");
				GameLogic logic = MainObject.GetComponentInChildren<GameLogic>();
				logic.SendMsg(new Getfish());

			return true;
		}
		
	}
	public class Getfish : NetDataAnalysisBase{
		public Getfish()
		{
			fishList = new FishList[1];
		    fishList[0] = new FishList();
		}
		public FishList[] fishList{
			get{ return GamePlayer.Instance.leadList; }
			set{ GamePlayer.Instance.leadList = value; }
		}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/fishReference/getfish"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
					
				}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			return true;
		}
		
	}
}
