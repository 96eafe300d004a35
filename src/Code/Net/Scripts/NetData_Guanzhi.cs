/*
 * Request and response types for urlbase plus /sanguo/master_information, each chosen by a fixed
 * cmd value with no other parameters. Every class presets its string properties to empty in the
 * constructor. In Analysis it lets NetIO.ReadJsonValue fill its public properties and passes
 * itself to one callback on the UI object it was given. selectMaster and ChangeCamp report to a
 * UIForWanjiaxinxi, Look and Promotion to a UIForGuanzhi, and CareerPath to a UIForJinshengzhilu.
 * list is the element type of CareerPath's list.
 */
using UnityEngine;

namespace NetGuanzhi
{
    //请选择的君主，直接选择或进入。
    //	http://192.168.1.252:8888/sanguo/master_information?cmd=main

    public class selectMaster : NetDataAnalysisBase
    {
        UIForWanjiaxinxi recvScript;
        /// <summary>
        /// script may be null, and then Analysis only parses. Only the four strings are preset;
        /// every numeric property starts at zero.
        /// </summary>
        public selectMaster(UIForWanjiaxinxi script)
        {
            recvScript = script;
            username = string.Empty;
            servername = string.Empty;
            name = string.Empty;
            head = string.Empty;
        }
        public string username
        {
            get;
            set;
        }
        public int viplevel
        {
            get;
            set;
        }
        public int totalpay
        {
            get;
            set;
        }
        /// <summary>
        /// glodneed and needgold below are separate properties, and each is filled on its own from
        /// the reply.
        /// </summary>
        public int glodneed
        {
            get;
            set;
        }
        public int GoldNum
        {
            get;
            set;
        }
        public int CoinNum
        {
            get;
            set;
        }
        public int FoodNum
        {
            get;
            set;
        }
        public int PopNum
        {
            get;
            set;
        }
        public int SolNum
        {
            get;
            set;
        }
        public int WorkNum
        {
            get;
            set;
        }
        public string servername
        {
            get;
            set;
        }
        public int UserId
        {
            get;
            set;
        }
        public int Camp
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public int herosrank
        {
            get;
            set;
        }
        public int areanrank
        {
            get;
            set;
        }
        public int grouprank
        {
            get;
            set;
        }
        public int LoginDays
        {
            get;
            set;
        }
        public int needgold
        {
            get;
            set;
        }
        public string head
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/master_information"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=main",
                };
            }
        }
        /// <summary>
        /// Parses all of the player fields above, then calls RecvNetGuanzhi_selectMaster if a
        /// receiver was given.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGuanzhi_selectMaster(this);
            }
            return true;
        }
    }
    //查看头衔

    public class Look : NetDataAnalysisBase
    {
        UIForGuanzhi recvScript;
        /// <summary>
        /// Has the same property set as Promotion and presets it the same way. It sends cmd=look
        /// and reports through RecvNetGuanzhi_Look.
        /// </summary>
        public Look(UIForGuanzhi script)
        {
            recvScript = script;
            name = string.Empty;
            attr = string.Empty;
            nextname = string.Empty;
            nextattr = string.Empty;
            head = string.Empty;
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
        public string attr
        {
            get;
            set;
        }
        public int WorkNum
        {
            get;
            set;
        }
        public string nextname
        {
            get;
            set;
        }
        public string nextattr
        {
            get;
            set;
        }
        public int nextworknum
        {
            get;
            set;
        }
        public int goon
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/master_information"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=look",
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGuanzhi_Look(this);
            }
            return true;
        }
    }
    //转换阵营
    //	http://192.168.1.252:8888/sanguo/master_information?cmd=changecamp
    public class ChangeCamp : NetDataAnalysisBase
    {
        UIForWanjiaxinxi recvScript;
        /// <summary>
        /// Nothing is preset here because all three properties are ints.
        /// </summary>
        public ChangeCamp(UIForWanjiaxinxi script)
        {
            recvScript = script;
        }
        public int camp
        {
            get;
            set;
        }
        public int goldNum
        {
            get;
            set;
        }
        public int GoldNeed
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/master_information"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=changecamp",
                };
            }
        }
        /// <summary>
        /// camp, goldNum and GoldNeed are filled from the reply, then passed on through
        /// RecvNetGuanzhi_ChangeCamp.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGuanzhi_ChangeCamp(this);
            }
            return true;
        }
    }
    /// <summary>
    /// Entry of CareerPath.list. name and descr start empty, and id starts at zero.
    /// </summary>
    public class list
    {
        public list()
        {
            name = string.Empty;
            descr = string.Empty;
        }
        public int id
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string descr
        {
            get;
            set;
        }
    }
    //晋升之路

    public class CareerPath : NetDataAnalysisBase
    {
        UIForJinshengzhilu recvScript;

        public CareerPath(UIForJinshengzhilu script)
        {
            recvScript = script;
            // this.list names the property, while new list[1] names the type. The array starts
            // with one default entry, so it is non-empty before parsing.
            this.list = new list[1];
            this.list[0] = new list();
        }
        public int NowID
        {
            get;
            set;
        }
        public list[] list
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/master_information"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=careerpath",
                };
            }
        }
        /// <summary>
        /// NowID and list are filled from the reply, then given to RecvNetGuanzhi_CareerPath.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGuanzhi_CareerPath(this);
            }
            return true;
        }
    }
    public class Promotion : NetDataAnalysisBase
    {
        UIForGuanzhi recvScript;

        /// <summary>
        /// Sends cmd=promotion and reports through RecvNetGuanzhi_Guanzhijinsheng. head is preset
        /// too, so none of the five strings start null.
        /// </summary>
        public Promotion(UIForGuanzhi script)
        {
            recvScript = script;
            name = string.Empty;
            attr = string.Empty;
            nextname = string.Empty;
            nextattr = string.Empty;
            head = string.Empty;
        }
        public string name
        {
            get;
            set;
        }
        public string attr
        {
            get;
            set;
        }
        public int WorkNum
        {
            get;
            set;
        }
        public string nextname
        {
            get;
            set;
        }
        public string nextattr
        {
            get;
            set;
        }
        public int nextworknum
        {
            get;
            set;
        }
        public int goon
        {
            get;
            set;
        }
        public string head
        {
            get;
            set;
        }
        public override string url
        {
            get { return urlbase + "/sanguo/master_information"; }
        }
        public override string[] allparams
        {
            get
            {
                return new string[]{
                    "cmd=promotion",
                };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetGuanzhi_Guanzhijinsheng(this);
            }
            return true;
        }
    }
}
