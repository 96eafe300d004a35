/*
 * Logs in to the game server chosen earlier and marks login as finished when the reply's flag is
 * 1.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    /// <summary>
    /// 登录
    /// </summary>
    class UserLogin : NetDataAnalysisBase
    {
        /// <summary>
        /// 用户名
        /// </summary>
        private string _username;

        /// <summary>
        /// 密码
        /// </summary>
        private string _password;

        public UserLogin(string username, string password)
        {
            _username = username;
            _password = password;
            // Constructing the request already drops any existing shared session, before anything
            // is sent.
            NetMessage.Instance.session = null;
        }

        public override string url
        {
            get
            {
                // Reading url has a side effect: it rebuilds the shared static urlbase from
                // GamePlayer.Instance.serverIP and serverPort.
                urlbase = "http://" + GamePlayer.Instance.serverIP + ":" + GamePlayer.Instance.serverPort;
                return urlbase + "/sanguo/userlogin";
            }
        }

        public override string[] allparams
        {
            get { return new string[2] { "username=" + _username, "password=" + _password }; }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (flag == 1)
            {
                // Any other flag leaves gameState unchanged and still returns true. AnalysisCheck
                // is not called, so no error is shown.
                GamePlayer.Instance.gameState = GameState.FinishLogin;
            }
            return true;
        }
    }
}
