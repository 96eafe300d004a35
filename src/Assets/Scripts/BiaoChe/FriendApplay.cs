/*
 * Wraps the friend-request commands of /sanguo/friend: listing pending requests, and accepting or
 * cancelling one by sender. Each handler builds its parameter list when allparams is read, passes
 * itself to nio.ReadJsonValue in Analysis, then hands itself to its receiver if one was given. The
 * list view reports to UIForHaoYou. Accept and cancel report to HaoYouRecv and carry the page
 * number chosen at construction.
 */
namespace NetHaoYou
{
	public class FriendReqView : NetDataAnalysisBase
	{
		private UIForHaoYou recvScript;

		public FriendReqView( UIForHaoYou script )
		{
			// Starts with a one-element array holding a default Data_FriendReq, so
			// dataFriendReqList is not null before a reply has been read.
			this.dataFriendReqList = new Data_FriendReq[1];
			this.dataFriendReqList[0] = new Data_FriendReq();
			recvScript = script;
		}

		public Data_FriendReq[] dataFriendReqList{
			get;
			set;
		}

		public int pageNo {
			get;
			set;
		}

		public int pageCount {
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
				return new string[1] {
					"cmd=friendReqView"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			
			if( recvScript != null ){
				recvScript.RecvFriendReqView( this );
			}
			
			return true;
		}
		
		#endregion
	}

	public class FriendReqOk : NetDataAnalysisBase
	{

		private HaoYouRecv recvScript;

		/// <summary>
		/// Page number captured when the handler is built and sent as page_No. It is kept apart
		/// from the pageNo property below, which allparams does not use.
		/// </summary>
		private int page_No;

		public FriendReqOk( HaoYouRecv script,int _page_No )
		{
			page_No = _page_No;
			this.dataFriendReqList = new Data_FriendReq[1];
			this.dataFriendReqList[0] = new Data_FriendReq();
			recvScript = script;
		}

		public int pageCount {
			get;
			set;
		}

		public int pageNo {
			get;
			set;
		}

		public Data_FriendReq[] dataFriendReqList{
			get;
			set;
		}

		public string prompt{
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
				// sender_id is taken from the receiver at the moment allparams is read, so the
				// sender then current on HaoYouRecv is the one sent.
				return new string[]{
					"cmd=friendReqOk",
					"sender_id=" + recvScript.sender_id,
					"page_No=" + page_No
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			
			if( recvScript != null ){
				recvScript.RecvFriendReqOk( this );
			}
			
			return true;
		}
		
		#endregion
	}

	public class FriendReqCancel : NetDataAnalysisBase
	{

		private HaoYouRecv recvScript;

		private int page_No;

		public FriendReqCancel( HaoYouRecv script,int _page_No )
		{
			// Same setup as FriendReqOk: page_No is fixed here and the request list starts as one
			// default entry.
			page_No = _page_No;
			this.dataFriendReqList = new Data_FriendReq[1];
			this.dataFriendReqList[0] = new Data_FriendReq();
			recvScript = script;
		}

		public int pageCount {
			get;
			set;
		}

		public int pageNo {
			get;
			set;
		}

		public Data_FriendReq[] dataFriendReqList{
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
					"cmd=friendReqCancel",
					"sender_id=" + recvScript.sender_id,
					"page_No=" + page_No
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			
			if( recvScript != null ){
				recvScript.RecvFriendReqCancel( this );
			}
			
			return true;
		}
		
		#endregion
	}
}
