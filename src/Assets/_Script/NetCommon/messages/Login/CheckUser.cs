/*
 * Sends the account name and password to the common login server's checkUser endpoint and routes
 * the reply to whichever login UI script built the request. Several properties write straight
 * through to GamePlayer.Instance.users, so both the constructor defaults and anything
 * ReadJsonValue assigns land in the shared player record. After parsing, Analysis rebuilds the
 * static NetDataAnalysisBase.urlbase from the returned server_ip and server_port, and later
 * urlbase-relative requests such as Start depend on that.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    /// <summary>
    /// 登录
    /// </summary>
    public class CheckUser : NetDataAnalysisBase
    {

        /// <summary>
        /// 用户名
        /// </summary>
        private string _username;

        /// <summary>
        /// 密码
        /// </summary>
        private string _password;

        /// <summary>
        /// Exactly one of these two receivers is set, depending on which constructor ran; Analysis
        /// checks both.
        /// </summary>
        private UIMainForLogin recvScript_2;
        private DengLuGroupForLogin recvScript_1;
        /// <summary>
        /// 配合 Start
        /// 记住用户 id cmd=savaUser
        /// 战区内 userId required int
        /// 服务器Id required int
        /// 0：成功其他失败 int
        /// </summary>
        public int user_id
        {
            get { return GamePlayer.Instance.users.playerId; }
            set { GamePlayer.Instance.users.playerId = value; }
        }
        
        /// <summary>
        /// 服务器的IP
        /// </summary>
        public string server_ip { get; set; }
        /// <summary>
        /// 服务器的端口
        /// </summary>
        public string server_port { get; set; }
        /// <summary>
        /// 上次登陆的服务器
        /// </summary>
        public string last_login_server
        {
            get { return GamePlayer.Instance.users.last_login_server; }
            set { GamePlayer.Instance.users.last_login_server = value; }
        }
        /// <summary>
        /// 上次登录的角色名
        /// </summary>
        public string last_login_actor
        {
            get { return GamePlayer.Instance.users.last_login_actor; }
            set { GamePlayer.Instance.users.last_login_actor = value; }
        }
        /// <summary>
        /// 是否是新用户:0既不是新用户有角色;1是新用户没角色
        /// </summary>
        public int is_new
        {
            get { return GamePlayer.Instance.users.is_new; }
            set { GamePlayer.Instance.users.is_new = value; }
        }

        /// <summary>
        /// Besides storing the inputs, this blanks last_login_server and last_login_actor in
        /// GamePlayer.Instance.users, because those properties write through.
        /// </summary>
        public CheckUser(UIMainForLogin Script, string username, string password)
        {
            recvScript_2 = Script;
            _username = username;
            _password = password;
            last_login_server = string.Empty;
            last_login_actor = string.Empty;
            server_ip = string.Empty;
            server_port = string.Empty;
        }

        public CheckUser(DengLuGroupForLogin Script, string username, string password)
        {
            recvScript_1 = Script;
            _username = username;
            _password = password;
            last_login_server = string.Empty;
            last_login_actor = string.Empty;
            server_ip = string.Empty;
            server_port = string.Empty;
        }

        public override string url
        {
            get
            {
                return commonurl + "/common/login/checkUser";
            }
        }

        public override string[] allparams
        {
            get
            {
                return new string[] { "username=" + _username, "password=" + _password, "platid=" + 7 };
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            urlbase = "http://" + server_ip + ":" + server_port;
            if (recvScript_1 != null)
            {
                recvScript_1.RevcUserManager_CheckUser(this);
            }

            if (recvScript_2 != null)
            {
                recvScript_2.RevcUserManager_CheckUser(this);
            }
            // Returns true even when flag is 0. By then AnalysisCheck has already shown any error,
            // and the receiver has still been called.
            return true;
        }
    }
}
