/*
 * Asks the game server at urlbase for a random character name through the userinit endpoint and
 * hands the result to the ChuangJianJueSe_Group script.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace UserManager{
    public class RandomName:NetDataAnalysisBase
    {
        private ChuangJianJueSe_Group revcScript;


        public RandomName(ChuangJianJueSe_Group Script)
        {
            revcScript = Script;
            // randomName starts empty, so the receiver always gets a string even if the reply
            // carries none.
            randomName = string.Empty;
        }
        public string randomName { get; set; }
        public override string url
        {
            get
            {
                return urlbase + "/sanguo/userinit";
            }
        }
        

        public override string[] allparams
        {
            get
            {
                return new string[]{"cmd=randomName"};
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            if (revcScript != null)
            {
                revcScript.RevcUserManager_randomName(this);
            }
            else
            {
                // Without a receiver Analysis returns false, even though the reply has already
                // been parsed and any error shown.
                return false;
            }
            return true;                
        }

    }
}
