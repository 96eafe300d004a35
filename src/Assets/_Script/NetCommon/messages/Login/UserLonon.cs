/*
 * Sends a username, password and name to the game server's userlogon endpoint, then starts a login
 * with the same credentials.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    /// <summary>
    /// 登陆
    /// </summary>
    class UserLogon : NetDataAnalysisBase
    {

        /// <summary>
        /// 用户名
        /// </summary>
        private string _username;

        /// <summary>
        /// 密码
        /// </summary>
        private string _password;

        private string _name;

        public UserLogon(string username, string password, string name)
        {
            _username = username;
            _password = password;
            _name = name;
        }

        public override string url
        {
            get { return urlbase + "/sanguo/userlogon"; }
        }
        public override string[] allparams
        {
            get { return new string[3] { "username=" + _username, "password=" + _password, "name=" + _name }; }
        }

        public override bool Analysis(NetIO nio)
        {
            // The reply is never read, so flag and reason stay at their defaults. A new UserLogin
            // is sent through the GameLogic on the object tagged "Main", which must exist at this
            // point.
            GameObject.FindWithTag("Main").GetComponent<GameLogic>().SendMsg(new UserLogin(_username, _password));
            return true;
        }
    }
}
