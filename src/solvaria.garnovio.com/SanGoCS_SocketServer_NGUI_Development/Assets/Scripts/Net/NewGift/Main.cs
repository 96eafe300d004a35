/*
 * Loads the newer_gift main view with cmd=main, has nio read the reply into this object and passes
 * it to RecvMain without calling AnalysisCheck.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NewGift
{
	public class Main:NetDataAnalysisBase{
		private UIForNewGift recvScript;
		
		public Main(UIForNewGift script){
			// gift starts with one empty NewGift.Sys_Item, a type separate from the NetVipGift
			// class of the same name.
			gift = new Sys_Item[1];
			gift[0] = new Sys_Item();
			
			recvScript = script;
		}
		
		public Sys_Item[] gift {get;set;}
		public double remainTime{ get; set; }
		public int size{ get; set; }
		
		public override string url {
			get {
				return urlbase + "/sanguo/newer_gift";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=main"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<Main> (this);
			if(recvScript!=null){
				recvScript.RecvMain(this);
			}
			
			return true;
        }
	}
}
