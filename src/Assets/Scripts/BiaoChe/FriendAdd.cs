/*
 * Builds friend-add requests for the /sanguo/friend endpoint and routes each reply back to the
 * screen that asked. FriendAddSend sends one friend ID taken from a UIHaoYouMsg. FriendAddSendAll
 * sends eight numbered IDs from a UIForHaoYou list padded with -1. Each Analysis passes the
 * handler itself to nio.ReadJsonValue and then calls the receiver's callback with it.
 */
using System;
using Newtonsoft.Json;

namespace NetHaoYou
{
	public class FriendAddSend : NetDataAnalysisBase
	{

		private UIHaoYouMsg recvScript;

		public FriendAddSend( UIHaoYouMsg script )
		{
			recvScript = script;
		}

		#region implemented abstract members of NetDataAnalysisBase

		public override string url {
			get {
				return NetDataAnalysisBase.urlbase + "/sanguo/friend";
			}
		}

		public override string[] allparams{
			// friend_id is read from the receiver when allparams is evaluated, not at
			// construction, so it follows any later change to recvScript.friendID.
			get {
				return new string[2]{
					"cmd=friendAddSend",
					"friend_id=" + recvScript.friendID
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );

			if( recvScript != null ){
				recvScript.RecvAddSend( this );
			}

			return true;
		}

		#endregion
	}

	public class FriendAddSendAll: NetDataAnalysisBase
	{
		System.Collections.ArrayList FrinedIDList;

		private UIForHaoYou recvScript;

		public FriendAddSendAll( UIForHaoYou script )
		{
			// The field refers to the receiver's own list, so the -1 padding below is added to
			// script.friendIDAll itself.
			FrinedIDList = script.friendIDAll;
			
			// Pads to eight entries because allparams reads indexes 0 to 7. With 3 IDs, indexes 3
			// through 7 each add -1, ending at Count 8. With 10 IDs nothing is added and only the
			// first eight are sent.
			for( int index = 0; index < 8; ++index ){
				if( index >= script.friendIDAll.Count ){
					FrinedIDList.Add( -1 );
				}
			}
			
			recvScript = script;			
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
					"cmd=friendAddSendAll",
					"friend_id1=" + FrinedIDList[0],
					"friend_id2=" + FrinedIDList[1],
					"friend_id3=" + FrinedIDList[2],
					"friend_id4=" + FrinedIDList[3],
					"friend_id5=" + FrinedIDList[4],
					"friend_id6=" + FrinedIDList[5],
					"friend_id7=" + FrinedIDList[6],
					"friend_id8=" + FrinedIDList[7],
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			
			if( recvScript != null ){
				recvScript.RecvAddSendAll( this );
			}
			
			return true;
		}
		
		#endregion
	}
}
