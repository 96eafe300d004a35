/*
 * Tells the common login server which server the user picked, sending the user id and server id,
 * and passes the reply to the FuWuQi_Group script.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    /// <summary>
    /// 选择服务器
    /// </summary>
    public class selectServer : NetDataAnalysisBase
    {

        /// <summary>
        /// 用户ID
        /// </summary>
        private int _userId;

        /// <summary>
        /// 服务器ID
        /// </summary>
        private int _serverId;

        private FuWuQi_Group recvScript;

        public selectServer(
            FuWuQi_Group Script, int userId, int serverId)
        {
            recvScript = Script;
            _userId = userId;
            _serverId = serverId;
            // playerName writes through to users.last_login_actor, so this blanks the stored last
            // actor until the reply fills it.
            playerName = string.Empty;
        }
        public string playerName
        {
            get { return GamePlayer.Instance.users.last_login_actor; }
            set { GamePlayer.Instance.users.last_login_actor = value; }
        }
        public override string url
        {
            get
            {
                return commonurl + "/common/login/selectServer";
            }
        }

        public override string[] allparams
        {
            get
            {
                return new string[] { "user_id=" + _userId.ToString(), "server_id=" + _serverId.ToString() };
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            if (recvScript != null)
            {

                // Called regardless of flag. When flag is 0, AnalysisCheck has already shown the
                // error.
                recvScript.RevcUserManager_selectServer(this);
            }
            return true;
        }
    }
}
