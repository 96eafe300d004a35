/*
 * Defines the friend data shapes and the requests behind the friend screens. DataFriend and
 * DataRequest are plain records with empty-string defaults, while FriendVisit keeps no data of its
 * own and forwards each property to GamePlayer.Instance.other. Each request class stores its
 * arguments and a UI receiver, then posts to the friend path with a cmd parameter naming the
 * action. In Analysis it hands itself to nio.ReadJsonValue and runs AnalysisCheck, then passes
 * itself to the receiver's matching RevcNetFriend_ method if a receiver was given.
 */
using System.Net.Sockets;

namespace NetFriend
{
// 好友数据
public class DataFriend
{
    /// <summary>
    /// Name and head start empty, so a new entry holds empty strings, not null, until they are
    /// assigned.
    /// </summary>
    public DataFriend()
    {
        name = string.Empty;
        head = string.Empty;
    }

    // 用户id。
    public int user_id
    {
        get;
        set;
    }
    // 好友id。
    public int friend_id
    {
        get;
        set;
    }
    // 好友名字。
    public string name
    {
        get;
        set;
    }
    // 好友等级。
    public int level
    {
        get;
        set;
    }
    // 好友阵营。
    public int camp
    {
        get;
        set;
    }
	public string head { get; set; }
}

// 好友请求数据
public class DataRequest
{
    /// <summary>
    /// Only name gets a default; the ids start at zero and send_time at 0.0.
    /// </summary>
    public DataRequest()
    {
        name = string.Empty;
    }

    // 请求id。
    public int id
    {
        get;
        set;
    }

    // 好友id。
    public int user_id
    {
        get;
        set;
    }

    // 好友id。
    public int sender_id
    {
        get;
        set;
    }

    // 请求时间。
    public double send_time
    {
        get;
        set;
    }

    // 好友名字。
    public string name
    {
        get;
        set;
    }
}

//好友拜访数据。
public class FriendVisit
{
    /// <summary>
    /// These assignments go through the properties below, so merely constructing a FriendVisit
    /// clears the name and officerName held on GamePlayer.Instance.other.
    /// </summary>
    public FriendVisit()
    {
        name = string.Empty;
        officerName = string.Empty;
    }

    //好友名字。
    public string name
    {
        // Every FriendVisit property reads and writes GamePlayer.Instance.other, so all
        // FriendVisit objects share one set of values: setting one instance's name changes what
        // any other instance reports.
        get
        {
            return GamePlayer.Instance.other.name;
        }

        set
        {
            GamePlayer.Instance.other.name = value;
        }
    }
    //好友等级。
    public int level
    {
        get
        {
            return GamePlayer.Instance.other.level;
        }

        set
        {
            GamePlayer.Instance.other.level = value;
        }
    }
    //阵营编号。
    public int camp
    {
        get
        {
            return GamePlayer.Instance.other.camp;
        }

        set
        {
            GamePlayer.Instance.other.camp = value;
        }
    }
    //阵容中阶位较高得武将名称。
    public string officerName
    {
        get
        {
            return GamePlayer.Instance.other.officerName;
        }

        set
        {
            GamePlayer.Instance.other.officerName = value;
        }
    }
    //经验值。
    public float exp
    {
        get
        {
            return GamePlayer.Instance.other.exp;
        }

        set
        {
            GamePlayer.Instance.other.exp = value;
        }
    }
    //升级需要得经验值。
    public float exp_need
    {
        get
        {
            return GamePlayer.Instance.other.exp_need;
        }

        set
        {
            GamePlayer.Instance.other.exp_need = value;
        }
    }
    //vip等级。
    public int vip_level
    {
        get
        {
            return GamePlayer.Instance.other.vip_level;
        }

        set
        {
            GamePlayer.Instance.other.vip_level = value;
        }
    }
    //好友Id。
    public int id
    {
        get
        {
            return GamePlayer.Instance.other.id;
        }

        set
        {
            GamePlayer.Instance.other.id = value;
        }
    }
}

// 添加好友操作请求(按Id添加)。
public class friendAddSend : NetDataAnalysisBase
{
    UIForFriend_tanchu_Group recvScript;
    // 好友编号。
    public int m_nID;
    /// <summary>
    /// The receiver may be null; then the reply is still read and checked, but no UI is told.
    /// </summary>
    public friendAddSend(UIForFriend_tanchu_Group script, int nID)
    {
        recvScript = script;
        m_nID = nID;
        // Prompt starts empty, so the receiver gets an empty string rather than null if nothing
        // assigns it.
        Prompt = string.Empty;
    }
    // 提示。
    public string Prompt { get; set; }

    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            return new string[]{
                "cmd=friendAddSend",
                "friend_id=" + m_nID.ToString()
            };
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friendAddSend(this);
        }
        return true;
    }
}


// 请求好友列表。
public class friend_View : NetDataAnalysisBase
{
    UIForFriend recvScript;
    public int m_nPageNo;
    public int m_nPageSize;
    public friend_View(UIForFriend script, int nPageNo, int nPageSize)
    {
        recvScript = script;
        // The single blank entry seeded here is what dataFriendList holds if nothing replaces it,
        // so a reader sees one default DataFriend instead of null.
        dataFriendList = new DataFriend[1];
        dataFriendList[0] = new DataFriend();
        m_nPageNo = nPageNo;
        m_nPageSize = nPageSize;
    }
    // 请求数量。
    public int reqSize { get; set; }
    // 总页数。
    public int pageCount { get; set; }
    // 当前页码。
    public int pageNo { get; set; }
    // 当前查询的请求列表。
    public DataFriend[] dataFriendList { get; set; }

    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            // Page number and size go out exactly as given, with no range check here: page 2 of
            // size 10 sends page_no=2 and page_size=10.
            return new string[]{
                "cmd=friendView",
                "page_no=" + m_nPageNo.ToString(),
                "page_size=" + m_nPageSize.ToString()
            };
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friend_View(this);
        }
        return true;
    }
}

// 请求好友推荐列表。
public class friend_AddView : NetDataAnalysisBase
{
    UIForFriend recvScript;
    public friend_AddView(UIForFriend script)
    {
        recvScript = script;
        // As with the friend list, users starts with one blank DataFriend, so it is never null
        // unless something assigns null.
        users = new DataFriend[1];
        users[0] = new DataFriend();
    }
    // 当前查询的请求列表。
    public DataFriend[] users { get; set; }
    
    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            // Only the command is sent, with no paging or filter parameters.
            return new string[]{
                "cmd=friendAddView",
            };
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friendAddView(this);
        }
        return true;
    }
}

// 请求好友请求列表。
public class friend_ReqView : NetDataAnalysisBase
{
    UIForFriend recvScript;
    // 请求页码。
    int m_nPageNo;
    // 页面大小。
    int m_nPage_Size;
    public friend_ReqView(UIForFriend script, int nPageNo, int nPageSize)
    {
        recvScript = script;
        // Seeded with one blank DataRequest for the same reason as the friend list: the array is
        // non-null before any reply.
        dataFriendReqList = new DataRequest[1];
        dataFriendReqList[0] = new DataRequest();
        m_nPageNo = nPageNo;
        m_nPage_Size = nPageSize;
    }
    // 当前查询的请求列表。
    public DataRequest[] dataFriendReqList { get; set; }
    // 总页数。
    public int pageCount { get; set; }
    // 当前页码。
    public int page { get; set; }
    // 请求数量。
    public int reqnum { get; set; }


    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            return new string[]{
                "cmd=friendReqView",
                "page_no=" + m_nPageNo.ToString(),
                "page_size=" + m_nPage_Size.ToString()

            };
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friendReqView(this);
        }
        return true;
    }
}

// 接受好友请求。
public class friendReqOk : NetDataAnalysisBase
{
    UIForFriend_Qingqiu_Group recvScript;
    public int m_nSender_id;
    /// <summary>
    /// nSenderId names the user whose request is accepted; friendReqCancel below sends the same
    /// field to refuse.
    /// </summary>
    public friendReqOk(UIForFriend_Qingqiu_Group script, int nSenderId)
    {
        recvScript = script;
        m_nSender_id = nSenderId;
    }
    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            return new string[]{
                "cmd=friendReqOk",
                "sender_id=" + m_nSender_id.ToString()
            };
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friendReqOk(this);
        }
        return true;
    }
}
// 拒绝好友请求。
public class friendReqCancel : NetDataAnalysisBase
{
    UIForFriend_Qingqiu_Group recvScript;
    public int m_nSender_id;
    public friendReqCancel(UIForFriend_Qingqiu_Group script, int nSenderId)
    {
        recvScript = script;
        m_nSender_id = nSenderId;
    }
    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            return new string[]{
                "cmd=friendReqCancel",
                "sender_id=" + m_nSender_id.ToString()
            };
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friendReqCancel(this);
        }
        return true;
    }
}
// 添加一组好友。
public class friendAddSendAll : NetDataAnalysisBase
{
    int[] m_nFriendID;
    UIForFriend recvScript;
    public friendAddSendAll(UIForFriend script, int[] FriendID)
    {
        recvScript = script;
        // A null FriendID throws here at Length.
        m_nFriendID = new int[FriendID.Length];
        // After this assignment the field refers to the caller's own array, so changes the caller
        // makes to it before allparams is read show up in the request.
        m_nFriendID = FriendID;
    }
    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            // One slot for cmd plus one friend_id pair per id, in order: ids {5, 9} give
            // cmd=friendAddSendAll, friend_id=5, friend_id=9, and an empty array sends only the
            // cmd.
            string[] paramaters = new string[m_nFriendID.Length + 1];
            paramaters[0] = "cmd=friendAddSendAll";
            for (int i = 0; i < m_nFriendID.Length; ++i)
            {
                paramaters[i + 1] = "friend_id=" + m_nFriendID[i].ToString();
            }
            return paramaters;
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friendAddSendAll(this);
        }
        return true;
    }
}

// 查找好友。
public class friendFindView : NetDataAnalysisBase
{
    UIForFriend_chazhao_Group recvScript;
    string m_strInfo;
    public friendFindView(UIForFriend_chazhao_Group script, string strInfo)
    {
        recvScript = script;
        m_strInfo = strInfo;
        name = string.Empty;
        prompt = string.Empty;
    }
    // 玩家名字。
    public string name { get; set; }
    // 玩家等级。
    public int level { get; set; }
    // 提示。
    public string prompt { get; set; }

    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            // The search text is appended as given, with no escaping done in this class.
            return new string[]{
                "cmd=friendFindView",
                "searchKey=" + m_strInfo
            };
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friendFindView(this);
        }
        return true;
    }
}

//删除好友。
public class friend_Delete : NetDataAnalysisBase
{
    UIForFriend_tanchu_Group recvScript;
    int m_nFriendID;
    public friend_Delete(UIForFriend_tanchu_Group script, int nFriendID)
    {
        recvScript = script;
        m_nFriendID = nFriendID;
    }
    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            return new string[]{
                "cmd=friendDelete",
                "friend_id=" + m_nFriendID.ToString()
            };
        }
    }
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_friendDelete(this);
        }
        return true;
    }
}

//发送站内信消息。
public class messageSend : NetDataAnalysisBase
{
    int m_nFriendID;
    string m_strTitle;
    string m_strContent;
    UIForXinxiSend recvScript1;
    UIForFriend_Email_Group recvScript;
    /// <summary>
    /// The two constructors set only their own receiver field, so at most one of recvScript and
    /// recvScript1 is non-null.
    /// </summary>
    public messageSend(UIForFriend_Email_Group script, int nFriendID, string strTitle, string strContent)
    {
        recvScript = script;
        m_nFriendID = nFriendID;
        m_strTitle = strTitle;
        m_strContent = strContent;
    }
	public messageSend(UIForXinxiSend script1, int nFriendID, string strTitle, string strContent)
	{
		recvScript1 = script1;
		m_nFriendID = nFriendID;
		m_strTitle = strTitle;
		m_strContent = strContent;
	}
    public override string url
    {
        get
        {
            return urlbase + "/sanguo/friend";
        }
    }
    public override string[] allparams
    {
        get
        {
            // Title and content are appended as given, so any separators inside them are sent
            // unchanged.
            return new string[]{
                "cmd=messageSend",
                "friend_id=" + m_nFriendID.ToString(),
                "title=" + m_strTitle,
                "content=" + m_strContent
            };
        }
    }
    /// <summary>
    /// Both receivers are checked in turn; given the constructors, only the one that built this
    /// request can be notified.
    /// </summary>
    public override bool Analysis(NetIO nio)
    {
        nio.ReadJsonValue(this);
        AnalysisCheck();
        if (recvScript != null)
        {
            recvScript.RevcNetFriend_messageSend(this);
        }
		if (recvScript1 != null)
		{
			recvScript1.RevcNetFriend_messageSend(this);
		}
        return true;
    }
}
}
