/*
 * Logs in to the game server at the current urlbase and passes the reply to
 * KaiShiYouXiGroupForFogin. Unlike UserLogin, it neither rebuilds urlbase nor clears the session.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    public class userlogin : NetDataAnalysisBase
    {
        public userlogin(KaiShiYouXiGroupForFogin Script, string _username, string _password)
        {
            revcScript = Script;
            UserName = _username;
            PassWord = _password;
        }
        KaiShiYouXiGroupForFogin revcScript;
        string UserName;
        string PassWord;

        public override string url
        {
            get { return urlbase + "/sanguo/userlogin"; }
        }

        public override string[] allparams
        {
            get { return new string[2] { "username=" + UserName, "password=" + PassWord }; }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            if (revcScript != null)
                revcScript.RevcUserManager_userlogin(this);
            else
            {
                // Without a receiver Analysis returns false, after the reply has already been
                // parsed.
                return false;
            }
            return true;
        }
    }
}
