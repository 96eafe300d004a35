/*
 * Sends a friend search with the receiver's searchKey to /sanguo/friend. After passing the handler
 * to nio.ReadJsonValue, it hands the handler to HaoYouSearch.RecvFriendFindView.
 */
namespace NetHaoYou
{
	public class FriendFindView : NetDataAnalysisBase
	{
		private HaoYouSearch recvScript;
		
		public FriendFindView( HaoYouSearch script )
		{
			// user starts as an empty Data_FriendUser so it is not null before the reply is read.
			this.user = new Data_FriendUser();
			recvScript = script;
		}
		
		public Data_FriendUser user{
			get;
			set;
		}

		#region implemented abstract members of NetDataAnalysisBase
		public override string url {
			get {
				return NetDataAnalysisBase.urlbase + "/sanguo/friend";
			}
		}
		
		public override string[] allparams{
			get {
				return new string[]{
					"cmd=friendFindView",
					"searchKey=" + recvScript.searchKey
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			
			if( recvScript != null ){
				recvScript.RecvFriendFindView( this );
			}
			
			return true;
		}

		#endregion
	}
}
