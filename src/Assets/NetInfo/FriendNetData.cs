/*
 * Builds the friend-related server requests: visiting a friend's city, speeding up or taking from
 * a friend's building, rescuing a friend, and opening a challenge box. Each class posts to
 * /sanguo/friend with its own cmd in allparams. Analysis then reads the JSON reply into the object
 * itself before handing it on. Most reply properties store nothing locally but forward to
 * GamePlayer.Instance.other, so parsing a reply updates that shared record of the visited player.
 * Several classes map differently named keys onto the same fields. Durations become deadlines on
 * Unity's realtimeSinceStartup clock as they are set.
 */
using UnityEngine;
using Encounter;

namespace NetFriend
{
	/// <summary>
	/// Request for the cmd=friendVisit call. Its properties mirror the visited player's city state
	/// in GamePlayer.Instance.other, and a successful reply switches to the OtherCountry scene to
	/// show it.
	/// </summary>
	public class friendVisit : NetDataAnalysisBase
	{
		/// <summary>
		/// Page index sent as next_page; the constructor defaults it to 0.
		/// </summary>
		private int m_nNextPage;
		/// <summary>
		/// Friend whose city is requested; the constructor also copies it into
		/// GamePlayer.Instance.other.id.
		/// </summary>
		private int m_nFriendID;

		/// <summary>
		/// Backing storage is the shared other record, not this object. friendSpeedUp.heartnumber,
		/// friendRescue.heartnum and friend_Openbox.red_heart read and write this same value.
		/// </summary>
		public int heartnum
		{
			get
			{
				return GamePlayer.Instance.other.heartnum;
			}
			set
			{
				GamePlayer.Instance.other.heartnum = value;
			}
		}//:1, //繁荣度数量
		/// <summary>
		/// Same shared field as hearTotal in friendSpeedUp and friendRescue, and total_redHeart in
		/// friend_Openbox.
		/// </summary>
		public int heartAddCount
		{
			get
			{
				return GamePlayer.Instance.other.heartAddCount;
			}
			set
			{
				GamePlayer.Instance.other.heartAddCount = value;
			}
		}
		
		public string OccupiedName//占领者：武将
		{
			get
			{
				return GamePlayer.Instance.other.OccupiedName;
			}
			set
			{
				GamePlayer.Instance.other.OccupiedName = value;
			}
		}
		
		public string OccupiedHead//占领者：武将头像
		{
			get
			{
				return GamePlayer.Instance.other.OccupiedHead;
			}

			set
			{
				GamePlayer.Instance.other.OccupiedHead = value;
			}
		}
		
		public string OccupiedCamp//占领者国籍   0 魏 1 蜀  2 吴  3 其他
		{
			get
			{
				return GamePlayer.Instance.other.OccupiedCamp;
			}
			set
			{
				GamePlayer.Instance.other.OccupiedCamp = value;
			}
		}
		
		public int government_Protect_status//0为无保护 1为有保护
		{
			get
			{
				return GamePlayer.Instance.other.government_Protect_status;
			}
			set
			{
				GamePlayer.Instance.other.government_Protect_status = value;
			}
		}
		
		public int barrack_level//:7,//兵营等级
		{
			get
			{
				return GamePlayer.Instance.other.barrack_level;
			}
			set
			{
				GamePlayer.Instance.other.barrack_level = value;
			}
		}
		
		public int barrack_status//:0, //兵营官员头上的文字
		{
			get
			{
				return GamePlayer.Instance.other.barrack_status;
			}
			set
			{
				GamePlayer.Instance.other.barrack_status = value;
			}
		}
		
		
		public int wall_level//:7,//围墙等级	
		{
			get
			{
				return GamePlayer.Instance.other.wall_level;
			}
			set
			{
				GamePlayer.Instance.other.wall_level = value;
			}
		}
		
		public int wall_status//:0, //围墙官员头上的文字
		{
			get
			{
				return GamePlayer.Instance.other.wall_status;
			}
			set
			{
				GamePlayer.Instance.other.wall_status = value;
			}
		}
		
		public int farm_level//:7,//农田等级	
		{
			get
			{
				return GamePlayer.Instance.other.farm_level;
			}
			set
			{
				GamePlayer.Instance.other.farm_level = value;
			}
		}
		
		public int farm_status//:0,//农田官员头上的文字	
		{
			get
			{
				return GamePlayer.Instance.other.farm_status;

			}
			set
			{
				GamePlayer.Instance.other.farm_status = value;
			}
		}
		
		public int house_level//:7,//民居等级	
		{
			get
			{
				return GamePlayer.Instance.other.house_level;
			}
			set
			{
				GamePlayer.Instance.other.house_level = value;
			}
		}
		
		public int house_status//:0, //民居官员头上的文字
		{
			get
			{
				return GamePlayer.Instance.other.house_status;
			}
			set
			{
				GamePlayer.Instance.other.house_status = value;
			}
		}
		
		public int arrowtower_level//:7,//箭塔等级
		{
			get
			{
				return GamePlayer.Instance.other.arrowtower_level;
			}
			set
			{
				GamePlayer.Instance.other.arrowtower_level = value;
			}
		}
		
		public int arrowtower_status//:0, //箭塔官员头上的文字
		{
			get
			{
				return GamePlayer.Instance.other.arrowtower_status;
			}
			set
			{
				GamePlayer.Instance.other.arrowtower_status = value;
			}
		}
		
		public int hospital_level//:7,//医院等级
		{
			get
			{
				return GamePlayer.Instance.other.hospital_level;
			}
			set
			{
				GamePlayer.Instance.other.hospital_level = value;
			}
		}
		
		public int hospital_status//:0, //医院官员头上的文字
		{
			get
			{
				return GamePlayer.Instance.other.hospital_status;
			}
			set
			{
				GamePlayer.Instance.other.hospital_status = value;
			}
		}
		
		public int government_level//:7,//朝廷等级
		{
			get
			{
				return GamePlayer.Instance.other.government_level;
			}
			set
			{
				GamePlayer.Instance.other.government_level = value;
			}
		}
		
		
		public int GeneralId//:0,//武将id
		{
			get
			{
				return GamePlayer.Instance.other.GeneralId;
			}
			set
			{
				GamePlayer.Instance.other.GeneralId = value;
			}
		}
		
		public string generalName//:”test”,//武将姓名
		{
			get
			{
				return GamePlayer.Instance.other.generalName;
			}
			set
			{
				GamePlayer.Instance.other.generalName = value;
			}
		}
		
		public int generalPath//:图片路径,//武将图片路径
		{
			get
			{
				return GamePlayer.Instance.other.generalPath;

			}
			set
			{
				GamePlayer.Instance.other.generalPath = value;
			}
		}
		
		/// <summary>
		/// The setter stores an absolute deadline: the server's remaining seconds plus
		/// Time.realtimeSinceStartup. For example, 20 received at realtime 100 is stored as 120,
		/// and the time left is the stored value minus the current realtime. The getter returns
		/// that deadline, so a value read here must not be assigned back or the offset is added
		/// twice. A 0 from the server becomes the current time, which is already due.
		/// </summary>
		public float houseFinishTime//:20,//民居建造完成倒计时，为0则可建，或已完成
		{
			get
			{
				return GamePlayer.Instance.other.houseFinishTime;
			}
			set
			{
				GamePlayer.Instance.other.houseFinishTime = value + Time.realtimeSinceStartup;
			}
		}
		
		/// <summary>
		/// Same deadline conversion as houseFinishTime; friendSpeedUp writes this field when its
		/// building id is 1.
		/// </summary>
		public float farmFinishTime //:30,//农田建造完成倒计时，为0则可建，或已完成
		{
			get
			{
				return GamePlayer.Instance.other.farmFinishTime;
			}
			set
			{
				GamePlayer.Instance.other.farmFinishTime = value + Time.realtimeSinceStartup;
			}
		}
		
		/// <summary>
		/// Deadline conversion as for houseFinishTime; friendSpeedUp reaches this one with building
		/// id 3.
		/// </summary>
		public float barrackFinishTime  //;兵营:40,//建造完成倒计时，为0则可建，或已完成
		{
			get
			{
				return GamePlayer.Instance.other.barrackFinishTime;

			}
			set
			{
				GamePlayer.Instance.other.barrackFinishTime = value + Time.realtimeSinceStartup;
			}
		}
		/// <summary>
		/// Deadline conversion as for houseFinishTime; building id 4 in friendSpeedUp.
		/// </summary>
		public float hospitalFinishTime  //医院:40,//建造完成倒计时，为0则可建，或已完成
		{
			get
			{
				return GamePlayer.Instance.other.hospitalFinishTime;
			}
			set
			{
				GamePlayer.Instance.other.hospitalFinishTime = value + Time.realtimeSinceStartup;
			}
		}

		public string generalHead //武将头像
		{
			get
			{
				return GamePlayer.Instance.other.generalHead;
			}
			set
			{
				GamePlayer.Instance.other.generalHead = value;
			}
		}


		/// <summary>
		/// Held only on this object, unlike the forwarding properties around it; the constructor
		/// creates it.
		/// </summary>
		public FriendVisit visitUser { get; set; }

		/// <summary>
		/// Also converted to a deadline on set. friendRescue.truce_endTime writes the same shared
		/// field.
		/// </summary>
		public float truceEnd //;免战牌 0非免战 其他为免战时间
		{
			get
			{
				return GamePlayer.Instance.other.truceEnd;
			}
			set
			{
				GamePlayer.Instance.other.truceEnd = value + Time.realtimeSinceStartup;
			}
		}


		public int OccuPiedId  //占领者：用户id
		{
			get
			{
				return GamePlayer.Instance.other.OccuPiedId;
			}
			set
			{
				GamePlayer.Instance.other.OccuPiedId = value;
			}
		}

		public int MyOccuPied  //我占领的人的信息
		{
			get
			{
				return GamePlayer.Instance.other.MyOccuPied;
			}
			set
			{
				GamePlayer.Instance.other.MyOccuPied = value;
			}
		}

		public int GovernmentId  //所在国家的id （1 魏 2 蜀 3 吴  ）如果为0则在其他国家
		{
			get
			{
				return GamePlayer.Instance.other.GovernmentId;
			}
			set
			{
				GamePlayer.Instance.other.GovernmentId = value;
			}
		}

		public int shuishouLeft  //税收剩余的金币总量
		{
			get
			{
				return GamePlayer.Instance.other.shuishouLeft;
			}
			set
			{
				GamePlayer.Instance.other.shuishouLeft = value;
			}
		}

		/// <summary>
		/// Stored as a deadline like the build timers: the remaining cooldown plus
		/// realtimeSinceStartup.
		/// </summary>
		public float shuishouTime  //征收的cd时间
		{
			get
			{
				return GamePlayer.Instance.other.shuishouTime;
			}
			set
			{
				GamePlayer.Instance.other.shuishouTime = value + Time.realtimeSinceStartup;
			}
		}

		public int friendNextHead  //下个好友的访问记录 (-1 头部  0 中间 1 尾部)
		{
			get
			{
				return GamePlayer.Instance.other.friendNextHead;
			}
			set
			{
				GamePlayer.Instance.other.friendNextHead = value;
			}
		}

		public int friendNextTail  //(-1 头部  0 中间 1 尾部)
		{
			get
			{
				return GamePlayer.Instance.other.friendNextTail;
			}
			set
			{
				GamePlayer.Instance.other.friendNextTail = value;
			}
		}

		public int tx //道具天数
		{
			get
			{
				return GamePlayer.Instance.other.tx;
			}
			set
			{
				GamePlayer.Instance.other.tx = value;
			}
		}

		public string OtherHead //zhuang挂在建筑上的头像
		{
			get
			{
				return GamePlayer.Instance.other.OtherHead;
			}
			set
			{
				GamePlayer.Instance.other.OtherHead = value;
			}
		}

		/// <summary>
		/// Sets other.id before any reply arrives, so the shared record is tagged with this friend
		/// from the start. The string fields are set to empty so they read as empty rather than
		/// null until a reply fills them. Because they are shared, this also clears text left over
		/// from an earlier visit.
		/// </summary>
		public friendVisit(int FriendID, int nNextPage = 0)
		{
			m_nFriendID = FriendID;
			GamePlayer.Instance.other.id = m_nFriendID;
			m_nNextPage = nNextPage;

			visitUser = new FriendVisit();

			OccupiedName = string.Empty;
			OccupiedHead = string.Empty;
			OccupiedCamp = string.Empty;
			generalName = string.Empty;
			generalHead = string.Empty;
			OtherHead = string.Empty;

		}
		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/friend";
			}
		}
		/// <summary>
		/// Sent as key=value strings; for friend 42 on page 0 this yields cmd=friendVisit,
		/// friend_id=42, next_page=0.
		/// </summary>
		public override string[] allparams
		{
			get
			{
				return new string[]{"cmd=friendVisit","friend_id=" + m_nFriendID.ToString(),
									"next_page=" + m_nNextPage.ToString()};
			}
		}

		/// <summary>
		/// Reads the reply into this object, which writes through to GamePlayer.Instance.other,
		/// then runs the base check. A flag of 1 switches to the OtherCountry scene. Any other flag
		/// passes reason to GMLog.CreatGMLog with the Huang colour and stays in the current scene.
		/// True is returned in both cases.
		/// </summary>
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(flag == 1)
			{
				SencesContral.Instance.LoadSence("OtherCountry");
			}
			else
			{
				GMLog.CreatGMLog(reason , CLUILabel.Enum_NormalColor.Huang);
			}
			return true;
		}
	}

	//好友加速
	public class friendSpeedUp : NetDataAnalysisBase
	{
		private int m_nFriendID;
		private int m_nBuildID;
		/// <summary>
		/// Optional receiver; when null, the reply still updates the shared record but no UI is
		/// notified.
		/// </summary>
		private UIForOther_MsgManager recvScript;
		
		public friendSpeedUp(UIForOther_MsgManager script, int nFriendID, int nBuildID)
		{
			recvScript = script;
			m_nFriendID = nFriendID;
			m_nBuildID = nBuildID;
		}
		
		public int heartnumber  //剩余爱心数量
		{
			get
			{
				return GamePlayer.Instance.other.heartnum;
			}
			set
			{
				GamePlayer.Instance.other.heartnum = value;
			}
		}

		public int hearTotal  //获得爱心数量
		{
			get
			{
				return GamePlayer.Instance.other.heartAddCount;
			}
			set
			{
				GamePlayer.Instance.other.heartAddCount = value;
			}
		}

		public int tx //道具天数
		{
			get
			{
				return GamePlayer.Instance.other.tx;
			}
			set
			{
				GamePlayer.Instance.other.tx = value;
			}
		}

		/// <summary>
		/// Kept on this object only, for the receiver to read; nothing shared is updated by it.
		/// </summary>
		public int speedUpTime //加速时间
		{
			get;
			set;
		}

		/// <summary>
		/// The building id picks which shared timer is used: 1 farm, 2 house, 3 barrack, 4
		/// hospital. Any other id reads as 0 and ignores writes. For id 3 and a reply value of 40
		/// at realtime 200, barrackFinishTime becomes 240.
		/// </summary>
		public float finish_Time  //加速完成倒计时，为0则可建，或已完成
		{
			get
			{
				switch(m_nBuildID)
				{
				case 1:
					return GamePlayer.Instance.other.farmFinishTime;
				case 2:
					return GamePlayer.Instance.other.houseFinishTime;
				case 3:
					return GamePlayer.Instance.other.barrackFinishTime;
				case 4:
					return GamePlayer.Instance.other.hospitalFinishTime;
				default:
					return 0f;
				}
			}
			set
			{
				switch(m_nBuildID)
				{
				case 1:
					GamePlayer.Instance.other.farmFinishTime = value + Time.realtimeSinceStartup;
					break;
				case 2:
					GamePlayer.Instance.other.houseFinishTime = value + Time.realtimeSinceStartup;
					break;
				case 3:
					GamePlayer.Instance.other.barrackFinishTime = value + Time.realtimeSinceStartup;
					break;
				case 4:
					GamePlayer.Instance.other.hospitalFinishTime = value + Time.realtimeSinceStartup;
					break;
				}
			}
		}

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/friend";
			}
		}
		public override string[] allparams
		{
			get
			{
				// The building id goes out as building_id and also selects the timer that
				// finish_Time writes.
				return new string[]{"cmd=friendSpeedUp","friend_id=" + m_nFriendID.ToString(),
					"building_id=" + m_nBuildID.ToString()};
			}
		}

		/// <summary>
		/// Parsing comes first so the shared timers and heart counts are current when
		/// RevcNetFriend_friendSpeedUp runs.
		/// </summary>
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null)
			{
				recvScript.RevcNetFriend_friendSpeedUp(this);
			}
			return true;
		}
	}


	//好友偷菜
	public class friendSteal : NetDataAnalysisBase
	{
		private int m_nFriendID;
		private int m_nBuildID;
		private UIForOther_MsgManager recvScript;

		public friendSteal(UIForOther_MsgManager script, int nFriendID, int nBuildID)
		{
			recvScript = script;
			m_nFriendID = nFriendID;
			m_nBuildID = nBuildID;
		}

		/// <summary>
		/// The only reply value here that is kept on this object, so the receiver must read it from
		/// the instance it is handed.
		/// </summary>
		public int steal_num
		{
			get;
			set;
		}

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/friend";
			}
		}
		public override string[] allparams
		{
			get
			{
				return new string[]{"cmd=friendSteal","friend_id=" + m_nFriendID.ToString(),
					"building_id=" + m_nBuildID.ToString()};
			}
		}
		
		/// <summary>
		/// The receiver is notified only when one was passed to the constructor.
		/// </summary>
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null)
			{
				recvScript.RevcNetFriend_friendSteal(this);
			}
			return true;
		}
	}
	//好友营救
	public class friendRescue : NetDataAnalysisBase
	{
		private int m_nFriendID;
		private int m_nUserEnemy_id;
		private int m_nProtect_gene;
		private UIForOtherGov recvScript;
		
		/// <summary>
		/// The new Encounter must be assigned before juben, ene_gene and own_gene are set, because
		/// those setters write into GamePlayer.Instance.lastEncounter.force. In the other order
		/// they would fill the previous encounter. Each array starts with one placeholder element,
		/// so it is non-null with length 1 until the reply replaces it.
		/// </summary>
		public friendRescue(UIForOtherGov script, int nFriendID, int nUserEnemy_id,int nProtect_gene)
		{
			recvScript = script;
			m_nFriendID = nFriendID;
			m_nUserEnemy_id = nUserEnemy_id;
			m_nProtect_gene = nProtect_gene;

			GamePlayer.Instance.lastEncounter = new Encounter.Encounter();
			lineupName = string.Empty;
			juben = new string[1];
			juben[0] = string.Empty;
			ene_gene = new EncouterGeneral[1];
			ene_gene[0] = new EncouterGeneral();
			own_gene = new EncouterGeneral[1];
			own_gene[0] = new EncouterGeneral();
		}

		public int heartnum
		{
			get
			{
				return GamePlayer.Instance.other.heartnum;
			}
			set
			{
				GamePlayer.Instance.other.heartnum = value;
			}
		}
		public int hearTotal
		{
			get
			{
				return GamePlayer.Instance.other.heartAddCount;
			}
			set
			{
				GamePlayer.Instance.other.heartAddCount = value;
			}
		}
		
		/// <summary>
		/// Same shared truceEnd as friendVisit, stored as a realtime deadline: 60 seconds received
		/// at realtime 10 gives 70.
		/// </summary>
		public float truce_endTime //免战牌时间，时间以秒记算
		{
			get
			{
				return GamePlayer.Instance.other.truceEnd;
			}
			set
			{
				GamePlayer.Instance.other.truceEnd = value + Time.realtimeSinceStartup;
			}
		}
		
		public int injuredSol //受伤士兵数
		{
			get
			{
				return GamePlayer.Instance.other.injuredSol;
			}
			set
			{
				GamePlayer.Instance.other.injuredSol = value;
			}
		}
		
		public int deadSol  //战死士兵数	
		{
			get
			{
				return GamePlayer.Instance.other.deadSol;
			}
			set
			{
				GamePlayer.Instance.other.deadSol = value;
			}
		}

		public int winDegree  //战争激烈程度
		{
			get
			{
				return GamePlayer.Instance.other.winDegree;
			}
			set
			{
				GamePlayer.Instance.other.winDegree = value;
			}
		}
		
		/// <summary>
		/// Lives in the current lastEncounter, so replacing GamePlayer.Instance.lastEncounter
		/// elsewhere changes what this reads.
		/// </summary>
		public string[] juben //战斗剧本
		{
			get
			{
				return GamePlayer.Instance.lastEncounter.force.juben;
			}
			set
			{
				GamePlayer.Instance.lastEncounter.force.juben = value;
			}
		}
		
		public EncouterGeneral[] ene_gene //敌人武将信息
		{
			get
			{
				return GamePlayer.Instance.lastEncounter.force.ene_gene;
			}
			set
			{
				GamePlayer.Instance.lastEncounter.force.ene_gene = value;
			}
		}
		
		public EncouterGeneral[] own_gene //我方武将信息
		{
			get
			{
				return GamePlayer.Instance.lastEncounter.force.own_gene;
			}
			set
			{
				GamePlayer.Instance.lastEncounter.force.own_gene = value;
			}
		}
		
		/// <summary>
		/// Kept on this object only; it is not written to shared state.
		/// </summary>
		public int isRescue
		{
			get;
			set;
		}
		
		public string lineupName
		{
			get
			{
				return GamePlayer.Instance.other.lineupName;
			}
			set
			{
				GamePlayer.Instance.other.lineupName = value;
			}
		}

		public int tx //道具天数
		{
			get
			{
				return GamePlayer.Instance.other.tx;
			}
			set
			{
				GamePlayer.Instance.other.tx = value;
			}
		}
		
		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/friend";
			}
		}
		public override string[] allparams
		{
			get
			{
				// Sends the enemy id and the protecting general id along with the friend id.
				return new string[]{"cmd=friendRescue","friend_id=" + m_nFriendID.ToString(),
					"userEnemy_id=" + m_nUserEnemy_id.ToString(),"protect_gene=" + m_nProtect_gene.ToString()};
			}
		}
		
		/// <summary>
		/// After parsing, the script array goes to lastEncounter.AnalysisMsg before the receiver is
		/// called. The encounter has therefore processed it by the time RevcNetFriend_friendRescue
		/// runs.
		/// </summary>
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			GamePlayer.Instance.lastEncounter.AnalysisMsg(juben);
			if( recvScript != null)
			{
				recvScript.RevcNetFriend_friendRescue(this);
			}
			return true;
		}
	}

	//挑战开宝箱。。好友之间的挑战
	public class friend_Openbox : NetDataAnalysisBase
	{
		private UIForOther_mianbanGroup recvScript;
		
		/// <summary>
		/// Clears the shared skill fields so they read as empty until the reply sets them.
		/// </summary>
		public friend_Openbox(UIForOther_mianbanGroup script)
		{
			recvScript = script;
			jinenglcon = string.Empty;
			jinengName = string.Empty;
		}

		/// <summary>
		/// Same shared heart count as heartnum in the other friend requests, read under this
		/// reply's key name.
		/// </summary>
		public int red_heart //剩余爱心数量
		{
			get
			{
				return GamePlayer.Instance.other.heartnum;
			}
			set
			{
				GamePlayer.Instance.other.heartnum = value;
			}
		}
		
		public int total_redHeart  //获得爱心数量
		{
			get
			{
				return GamePlayer.Instance.other.heartAddCount;
			}
			set
			{
				GamePlayer.Instance.other.heartAddCount = value;
			}
		}

		public string jinenglcon //点出来的技能
		{
			get
			{
				return GamePlayer.Instance.other.jinenglcon;
			}
			set
			{
				GamePlayer.Instance.other.jinenglcon = value;
			}
		}

		public string jinengName //技能名
		{
			get
			{
				return GamePlayer.Instance.other.jinengName;
			}
			set
			{
				GamePlayer.Instance.other.jinengName = value;
			}
		}

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/friend";
			}
		}
		public override string[] allparams
		{
			get
			{
				// Only the command is sent; no friend or building id.
				return new string[]{"cmd=friend_Openbox"};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null)
			{
				recvScript.RevcNetFriend_Openbox(this);
			}
			return true;
		}
	}
}
