/*
 * Asks the common login server to assign a server and stores the result directly in
 * GamePlayer.Instance, since server_ip, server_port, last_login_server and is_new all write
 * through. The stored address is not applied to urlbase here. UserLogin rebuilds urlbase from
 * GamePlayer.Instance.serverIP and serverPort when its url is read, so it picks up these values
 * only if it is sent after this reply.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    /// <summary>
    /// 过新手之后请求选服
    /// </summary>
    public class selectNewServer : NetDataAnalysisBase
    {

        public selectNewServer(UIMainForLogin Script)
        {
            // Because these properties write through, constructing this request already blanks the
            // stored server address and last login server until the reply arrives.
            revcScript = Script;
            server_ip = string.Empty;
            server_port = string.Empty;
            last_login_server = string.Empty;
        }

        UIMainForLogin revcScript;

        /// <summary>
        /// 服务器的IP
        /// </summary>
        public string server_ip
        {
            get { return GamePlayer.Instance.serverIP; }
            set { GamePlayer.Instance.serverIP = value; }
        }
        /// <summary>
        /// 服务器的端口
        /// </summary>
        public string server_port
        {
            get { return GamePlayer.Instance.serverPort; }
            set { GamePlayer.Instance.serverPort = value; }
        }
        /// <summary>
        /// 上次登陆的服务器
        /// </summary>
        public string last_login_server
        {
            get { return GamePlayer.Instance.users.last_login_server; }
            set { GamePlayer.Instance.users.last_login_server = value; }
        }
        public int is_new
        {
            get { return GamePlayer.Instance.users.is_new; }
            set { GamePlayer.Instance.users.is_new = value; }
        }


        public override string url
        {
            get
            {
                return commonurl + "/common/login/selectNewServer";
            }
        }

        public override string[] allparams
        {
            get
            {
                return new string[] { "platid=" + 7 };
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            if (revcScript != null)
            {
                revcScript.RevcUserManager_selectNewServer(this);
            }
            else
            {
                // Returns false when no receiver was given, although the reply has already been
                // stored by then.
                return false;
            }
            return true;
        }
    }
}
