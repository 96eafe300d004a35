/*
 * Holds the request and reply types behind the friend screens of the client's HTTP layer. Each
 * request class extends NetDataAnalysisBase: url gives the endpoint and allparams gives the query
 * pieces. Analysis then fills the object's own public properties from the reply with
 * nio.ReadJsonValue(this) and passes the object to the UI script given to its constructor.
 * Data_FriendUser and Data_FriendReq are the row types of the list properties those replies carry.
 * Friend ids, titles and bodies are read from the UI script whenever allparams is evaluated, while
 * page numbers are fixed when the request is built.
 */
using UnityEngine;

namespace NetHaoYou
{
    /// <summary>
    /// One friend row, used as the element type of dataFriendList in the list replies and of users
    /// in the add-friend replies.
    /// </summary>
    public class Data_FriendUser
    {
        /// <summary>
        /// The text properties start as empty strings rather than null, so a freshly built row can
        /// be displayed without null checks.
        /// </summary>
        public Data_FriendUser()
        {
            name = string.Empty;
            head = string.Empty;
        }
        public int level
        {
            get;
            set;
        }
        public int user_id
        {
            get;
            set;
        }
        public int friend_id
        {
            get;
            set;
        }
        public int camp
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string head
        {
            get;
            set;
        }
    }
    //quest list
    public class Data_FriendReq
    {
        /// <summary>
        /// name starts empty rather than null so a new request row has non-null text. The numeric
        /// fields keep their zero defaults.
        /// </summary>
        public Data_FriendReq()
        {
            name = string.Empty;
        }
        public int id
        {
            get;
            set;
        }
        public int sender_id
        {
            get;
            set;
        }
        public int user_id
        {
            get;
            set;
        }
        public double send_time
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
    }
    //1、好友管理view界面
    //http://192.168.1.252:8888/sanguo/friend?cmd=friendView
    public class FriendView : NetDataAnalysisBase
    {
        private UIForHaoYou recvScript;
        /// <summary>
        /// Seeds dataFriendList with one default row so the property is non-null before any reply
        /// is read. script may be null, in which case Analysis still fills this object but notifies
        /// nobody.
        /// </summary>
        public FriendView(UIForHaoYou script)
        {
            dataFriendList = new Data_FriendUser[1];
            dataFriendList[0] = new Data_FriendUser();
            recvScript = script;
        }
        //通讯录列表
        public Data_FriendUser[] dataFriendList
        {
            get;
            set;
        }
        //好友数量
        public int reqSize
        {
            get;
            set;
        }
        //页面索引号
        public int pageNo
        {
            get;
            set;
        }
        //总页码
        public int pageCount
        {
            get;
            set;
        }
        public override string url
        {
            // Every request in this file shares this path; only the cmd parameter and its extra
            // keys tell the actions apart.
            get { return urlbase + "/sanguo/friend"; }
        }
        /// <summary>
        /// Builds a fresh one-element array on each read; this command needs no argument besides
        /// cmd.
        /// </summary>
        public override string[] allparams
        {
            get
            {
                return new string[]{
                "cmd=friendView",
                };
            }
        }
        /// <summary>
        /// Fills the properties above from the reply first, so the screen callback sees the decoded
        /// list and page counts. It returns true whatever the reply holds.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvFriendView(this);
            }
            return true;
        }
    }
    //2、水平好友列表翻页请求
    //http://192.168.1.252:8888/sanguo/friend?cmd=pageScrollH&page_No=2
    public class PageScrollH : NetDataAnalysisBase
    {
        private UIForHaoYou recvScript;

        /// <summary>
        /// Page requested, fixed at construction and sent as page_No. pageNo and pageCount are
        /// separate and are filled from the reply.
        /// </summary>
        int page_No;
        public PageScrollH(UIForHaoYou script, int _page_No)
        {
            page_No = _page_No;
            dataFriendList = new Data_FriendUser[1];
            dataFriendList[0] = new Data_FriendUser();
            recvScript = script;
        }
        //通讯录列表
        public Data_FriendUser[] dataFriendList
        {
            get;
            set;
        }
        //好友数量
        public int reqSize
        {
            get;
            set;
        }
        //页面索引号
        public int pageNo
        {
            get;
            set;
        }
        //总页码
        public int pageCount
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/friend"; }
        }
        public override string[] allparams
        {
            get
            {
                // A request built with _page_No 2 produces the pieces cmd=pageScrollH and
                // page_No=2.
                return new string[]{
                "cmd=pageScrollH",
                "page_No=" + page_No,
                };
            }
        }
        /// <summary>
        /// Same flow as FriendView.Analysis, but the result goes to the screen's PageScrollH
        /// handler instead of RecvFriendView.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.PageScrollH(this);
            }
            return true;
        }
    }
    //3、垂直队列表翻页请求
    //http://192.168.1.252:8888/sanguo/friend?cmd=pageScrollV&page_No=3
    public class PageScrollV : NetDataAnalysisBase
    {

        UIForHaoYou recvScript;
        int page_No;
        public PageScrollV(UIForHaoYou script, int _page_No)
        {
            page_No = _page_No;
            // Seeds the request list with one default entry so dataFriendReqList is non-null
            // before the reply is decoded.
            dataFriendReqList = new Data_FriendReq[1];
            dataFriendReqList[0] = new Data_FriendReq();
            recvScript = script;
        }
        //邀请列表
        public Data_FriendReq[] dataFriendReqList
        {
            get;
            set;
        }
        //页面索引号
        public int pageNo
        {
            get;
            set;
        }
        //总页码
        public int pageCount
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/friend"; }
        }
        public override string[] allparams
        {
            get
            {
                // Same shape as the horizontal paging request, with cmd=pageScrollV and the page
                // number captured at construction.
                return new string[]{
                "cmd=pageScrollV",
                "page_No=" + page_No,
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.PageScrollV(this);
            }
            return true;
        }
    }
    //4、好友串门
    //http://192.168.1.252:8888/sanguo/friend?cmd=friendVisit&friend_id=17
    public class FriendVisit : NetDataAnalysisBase
    {
        /// <summary>
        /// Each constructor sets only one of these two screens, so the request knows which screen
        /// asked for the visit.
        /// </summary>
        UIHaoYouMsg recvScript;
        HaoYouFindVisit recvScript1;
        public FriendVisit(UIHaoYouMsg script)
        {
            reason = string.Empty;
            recvScript = script;
        }
        public FriendVisit(HaoYouFindVisit script)
        {
            reason = string.Empty;
            recvScript1 = script;
        }

        public string reason
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/friend"; }
        }
        public override string[] allparams
        {
            get
            {
                // friend_id comes from recvScript when it is set, otherwise from recvScript1.
                // Because it is read at evaluation time, the id current when the request is sent
                // is used.
                return new string[]{
                "cmd=friendVisit",
                "friend_id=" + (recvScript != null ? recvScript.friendID : recvScript1.friendID),
                };
            }
        }
        /// <summary>
        /// Both null checks run, so whichever screen built the request receives the decoded reason.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvFriendVisit(this);
            }
            if (recvScript1 != null)
            {
                recvScript1.RecvFriendVisit(this);
            }
            return true;
        }
    }
    //5、邮件发送
    //http://192.168.1.252:8888/sanguo/friend?cmd=messageSend
    //                                        &friend_id=17&title=2&content=3
    public class MessageSend : NetDataAnalysisBase
    {

        UIHaoYouMail recvScript;

        public MessageSend(UIHaoYouMail script)
        {
            reason = string.Empty;
            recvScript = script;
        }
        public string reason
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/friend"; }
        }
        public override string[] allparams
        {
            get
            {
                // friendID, msg_title and msg_content are read live from the mail screen each time
                // allparams is evaluated, not copied when the request is built.
                return new string[]{
                "cmd=messageSend",
                "friend_id=" + recvScript.friendID,
                "title=" + recvScript.msg_title,
                "content=" + recvScript.msg_content
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvMsgSend(this);
            }
            return true;
        }
    }
    //6、好友删除
    //http://192.168.1.252:8888/sanguo/friend?cmd=friendDelete
    //    &friend_id=17&page_No=2
    public class FriendDelete : NetDataAnalysisBase
    {
        UIHaoYouMsg recvScript;

        int page_No;
        /// <summary>
        /// The page number travels with the delete, and the reply fills dataFriendList, pageNo and
        /// pageCount just as a paging request does.
        /// </summary>
        public FriendDelete(UIHaoYouMsg script, int _page_No)
        {
            page_No = _page_No;
            dataFriendList = new Data_FriendUser[1];
            dataFriendList[0] = new Data_FriendUser();
            recvScript = script;
        }
        //好友列表
        public Data_FriendUser[] dataFriendList
        {
            get;
            set;
        }
        //页面索引号
        public int pageNo
        {
            get;
            set;
        }
        //总页码
        public int pageCount
        {
            get;
            set;
        }

        public override string url
        {
            get { return urlbase + "/sanguo/friend"; }
        }
        public override string[] allparams
        {
            get
            {
                // friend_id is read from the screen at evaluation time, while page_No is the value
                // given to the constructor.
                return new string[]{
                "cmd=friendDelete",
                "friend_id=" + recvScript.friendID,
                "page_No=" + page_No
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvDelete(this);
            }
            return true;
        }
    }
    //7添加好友列表
    //http://192.168.1.252:8888/sanguo/friend?cmd=friendAddView
    public class FriendAddView : NetDataAnalysisBase
    {
        UIForHaoYou recvScript;
        /// <summary>
        /// Seeds users with one default row so the list is non-null before the reply arrives.
        /// </summary>
        public FriendAddView(UIForHaoYou script)
        {
            users = new Data_FriendUser[1];
            users[0] = new Data_FriendUser();
            recvScript = script;
        }
        public Data_FriendUser[] users
        {
            get;
            set;
        }

        /// <summary>
        /// Filled from the reply alongside users and read as is by RecvFriendAddView.
        /// </summary>
        public int size
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/friend"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                "cmd=friendAddView",
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvFriendAddView(this);
            }
            return true;
        }
    }
    //8添加好友更新
    public class FriendAddViewRefresh : NetDataAnalysisBase
    {
        UIForHaoYou recvScript;

        /// <summary>
        /// Built like FriendAddView; users starts with one default row.
        /// </summary>
        public FriendAddViewRefresh(UIForHaoYou script)
        {
            users = new Data_FriendUser[1];
            users[0] = new Data_FriendUser();
            recvScript = script;
        }
        public Data_FriendUser[] users
        {
            get;
            set;
        }

        public int size
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/friend"; }
        }
        public override string[] allparams
        {
            get
            {
                // Sends the same cmd=friendAddView as FriendAddView, so the request itself is
                // identical. Only the callback that receives the reply differs.
                return new string[]{
                "cmd=friendAddView",
                };
            }
        }
        /// <summary>
        /// Routes the decoded reply to RecvFriendAddViewRefresh, so the screen can treat a refresh
        /// differently from the first open.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvFriendAddViewRefresh(this);
            }
            return true;
        }
    }
}
