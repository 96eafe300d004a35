/*
 * Sends a player name, the credentials and a head choice to the same userlogon endpoint at urlbase
 * that UserLogon uses. The reply goes to whichever of two UI scripts built the request.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    public class userinit : NetDataAnalysisBase
    {

        private ChuangJianJueSe_Group revcScript1;
        private KaiShiYouXiGroupForFogin revcScript2;
        string playerName;
        string userName;
        string passWord;
        string head;

        public userinit(ChuangJianJueSe_Group Script, string playername, string _userName, string _passWord, string _head)
        {
            revcScript1 = Script;
            playerName = playername;
            userName = _userName;
            passWord = _passWord;
            head = _head;
        }

        public userinit(KaiShiYouXiGroupForFogin Script, string playername, string _userName, string _passWord, string _head)
        {
            revcScript2 = Script;
            playerName = playername;
            userName = _userName;
            passWord = _passWord;
            head = _head;
        }

        public override string url
        {
            get { return urlbase + "/sanguo/userlogon"; }
        }

        public override string[] allparams
        {
            // user_id is read from GamePlayer.Instance.users.playerId when allparams is evaluated.
            // The value stored through CheckUser.user_id must therefore be in place by then.
            get { return new string[5] { "user_id=" + GamePlayer.Instance.users.playerId, "name=" + playerName, "username=" + userName, "password=" + passWord, "head=" + head }; }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();

            // revcScript1 is checked first. Each constructor sets only one receiver, so at most
            // one of them is called.
            if (revcScript1 != null)
                revcScript1.RevcUserManager_userinit(this);

            else if (revcScript2 != null)
                revcScript2.RevcUserManager_userinit(this);

            return true;
        }
    }
}
