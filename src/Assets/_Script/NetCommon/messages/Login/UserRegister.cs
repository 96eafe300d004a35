/*
 * Registers an account on the common login server and hands the parsed reply to the
 * DengLuGroupForLogin script that asked for it.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    /// <summary>
    /// 注册
    /// </summary>
    public class UserRegister : NetDataAnalysisBase
    {

        /// <summary>
        /// 用户名
        /// </summary>
        private string _username;

        /// <summary>
        /// 密码
        /// </summary>
        private string _password;

        private DengLuGroupForLogin recvScript;

        public UserRegister(
                            DengLuGroupForLogin Script, string username, string password
                                )
        {
            recvScript = Script;
            _username = username;
            _password = password;
            // Constructing the request already drops any existing shared session, before it is
            // sent.
            NetMessage.Instance.session = null;
        }

        public override string url
        {
            get
            {
                return commonurl + "/common/login/register";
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
            // AnalysisCheck shows the server's error text when flag is 0. The receiver is called
            // either way and has to check flag itself.
            AnalysisCheck();
            if (recvScript != null)
            {
                recvScript.RevcUserManager_UserRegister(this);
            }
            return true;
        }
    }
}
