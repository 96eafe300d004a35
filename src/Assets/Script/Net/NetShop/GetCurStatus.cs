/*
 * Holds the shop requests: the shop's current status, the full product list, a purchase, paging,
 * VIP products and redeeming a gift code. Each class sets url and allparams for one command, reads
 * the JSON reply into its own properties, runs AnalysisCheck, passes itself to its receiver and
 * returns true. All of them go to /sanguo/shop except getGift, which goes to /sanguo/code_gift.
 * SysShop describes one product and GiftList one item of a redeemed gift. The list requests start
 * with one default SysShop, so product is not null right after construction.
 */
using UnityEngine;
using Newtonsoft.Json;

/*-----------------------------------------------------------------
 * 商城列表
 * /sanguo/shop?cmd=getCurStatus&uID=123
 * jsonParam={"actionId":0}
 * uiID = 123
 * 返回：{
 *         "isVipUser" : 1 ,
 *         "curGold" : 1000 ,
 *         "product" : [{
 *                        "id": "1" ,
 *                        "item_Id" : 1 ,
 *                        "pic": "a" , 
 *                        "name":"a" ,
 *                        "price": 100 ,
 *                        "quantity":100 , 
 *                         "is_hot":1 ,
 *                         "is_Sale": 1 , 
 *                         "is_Vip": 1 , 
 *                         "is_Dis": 1 , 
 *                         "descr": "aa " } ,{}],
 *          "pageNo" : 1 ,
 *          "pageAllCount" : 1
 *         }
 * isVipUser 是否是VIP用户
 * curGold 当前元宝
 * pageNo 当前页
 * pageAllCount 最大页数 
 --------------------------------------------------------------------*/ 
namespace NetShop
{ 
    public class SysShop
    {
        /// <summary>
        /// The three text fields start empty instead of null, so a default product can be laid out
        /// before real data arrives.
        /// </summary>
        public SysShop()
        {
            this.pic = string.Empty;
            this.name = string.Empty;
            this.descr = string.Empty;
        }


        public int id {get; set;}

        public int item_Id { get; set; }

        public int  price {get; set;}
        
        public int  quantity {get; set;}

        public int is_hot {get; set;}

        public int is_Sale { get; set; }

        public int is_Vip {get; set;}

        public int is_Dis { get; set; }

        public string  name {get; set;}

        public  string pic {get; set;}

        public string descr{get; set;}



    }

    /// <summary>
    /// One item of a redeemed gift, with its name and count; name starts empty.
    /// </summary>
    public class GiftList
    {
        public GiftList()
        {
            this.name = string.Empty;
        }


        public string name {get; set;}

        public int count {get; set;}


    }


    //-------------------商城页面获取所有商品---------------------------
    public class GetCurStatus : NetDataAnalysisBase
    {


        private UIForShop recvScript; 

 
        /// <summary>
        /// Used for cmd=getCurStatus. Besides the products and page data, it also carries the VIP
        /// flag and the current gold.
        /// </summary>
        public GetCurStatus(UIForShop script)
        {
            recvScript = script;

            this.product = new SysShop[1];
            this.product[0] = new SysShop();
        }

        public int isVipUser { get; set; }

        public int curGold { get; set; }

        public SysShop[] product { get; set; }

        public int pageNo { get; set; }

        public int pageAllCount { get; set; }

        public override string url { get { return urlbase + "/sanguo/shop"; } }
        public override string[] allparams { get { return new string[] { "cmd=getCurStatus" }; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this);



            AnalysisCheck();

            // The receiver method name is spelled Revc, as it is on UIForShop; renaming it on one
            // side only would break this call.
            if (null != recvScript) recvScript.RevcNetShop_GetCurStatus(this);

            return true;
        }
    }
    //--------------------------------------------------------------



    //_________________________打开商城页面，获得所有商品_________________

    public class all_Product : NetDataAnalysisBase
    {
        private UIForShop recvScript;

        /// <summary>
        /// Has the same reply shape as GetCurStatus but without isVipUser and curGold. It is sent
        /// as cmd=allProduct and delivered to RevcNetShop_AllProduct.
        /// </summary>
        public all_Product(UIForShop script)
        {
            recvScript = script;

            this.product = new SysShop[1];
            this.product[0] = new SysShop();
        }

        public SysShop[] product { get; set; }

        public int pageNo { get; set; }

        public int pageAllCount {get; set;}

        public override string url { get { return urlbase + "/sanguo/shop"; } }
        public override string[] allparams { get { return new string[] { "cmd=allProduct" }; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this);



            AnalysisCheck();

            if (null != recvScript) recvScript.RevcNetShop_AllProduct(this);

            return true;
        }
    }


    //--------------------------具体购买商品的

    public class buy_OK : NetDataAnalysisBase
    {
        private UIForShop_Buy_Group recvScript;

        /// <summary>
        /// The four purchase values are public fields read each time allparams is built, so they
        /// must hold the right values before the request is sent.
        /// </summary>
        public int m_nkindId;
        public int m_nproId;
        public int m_nQuantity;
        public int m_nPageNo;

        /// <summary>
        /// For example, kind 2, product 15, quantity 3 and page 1 give cmd=buyOK, kindId=2,
        /// proId=15, quantity=3 and pageNo=1.
        /// </summary>
        public buy_OK(UIForShop_Buy_Group script, int nKindId, int nProId, int nQuantity, int nPageNo)
        {
            recvScript = script;

            m_nkindId = nKindId;
            m_nproId = nProId;
            m_nQuantity = nQuantity;
            m_nPageNo = nPageNo;             
        }



        /// <summary>
        /// curGold and leftQuantity come from the reply; the receiver here is a
        /// UIForShop_Buy_Group, not a UIForShop.
        /// </summary>
        public int curGold { get; set; }

        public int leftQuantity { get; set; }

        public int cmStatus { get; set; }
        

        public override string url { get { return urlbase + "/sanguo/shop"; } }
        public override string[] allparams { get { return new string[] { "cmd=buyOK",
                                                                        "kindId=" + m_nkindId.ToString(),
                                                                        "proId=" + m_nproId.ToString(),
                                                                        "quantity=" + m_nQuantity.ToString(),
                                                                        "pageNo=" + m_nPageNo.ToString()}; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this); 

             AnalysisCheck();

            if (null != recvScript) recvScript.RevcNetShop_BuyOk(this);

            return true;
        }
    }

    //-----------------------分页-----------------------
    public class pageMove : NetDataAnalysisBase
    {
        public int m_nKindId;
        public int m_nPageNo;
        public int m_nPageSize;

        private UIForShop recvScript;

        /// <summary>
        /// nPageSize is sent as pageSize, so the product array and pageAllCount in the reply depend
        /// on both the page number and the size requested.
        /// </summary>
        public pageMove(UIForShop Script, int nKindId, int nPageNo, int nPageSize)
        {
            recvScript = Script;
            m_nKindId = nKindId;
            m_nPageNo = nPageNo;
            m_nPageSize = nPageSize;

            this.product = new SysShop[1];
            this.product[0] = new SysShop();
        }

        /// <summary>
        /// Unlike the other list requests, pageMove has no pageNo property; the page asked for
        /// stays in m_nPageNo.
        /// </summary>
        public SysShop[] product { get; set; }

        public int pageAllCount { get; set; }

        public override string url { get { return urlbase + "/sanguo/shop"; } }
        public override string[] allparams { get { return new string[] { "cmd=pageMove",  
                                                                         "kindId=" + m_nKindId.ToString(),
                                                                         "pageNo=" + m_nPageNo.ToString(),
                                                                         "pageSize=" + m_nPageSize.ToString()
                                                            }; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this);



            AnalysisCheck();

            if (null != recvScript) recvScript.RevcNetShop_PageMove(this);

            return true;
        }
    }

    //-------------------------兑换码的---------------
    public class getGift : NetDataAnalysisBase
    {
        /// <summary>
        /// The code text typed by the player, appended as it is after code= in the query.
        /// </summary>
        private string m_strKeyCode;

        private UIForShop_duihuanma_Group recvScript;

        public getGift(UIForShop_duihuanma_Group Script, string strKey)
        {
            recvScript = Script;
            m_strKeyCode = strKey;

            this.gift = new GiftList[1];
            this.gift[0]  = new GiftList();


        }

        public GiftList[] gift { get; set; }

        public int pointcount { get; set; } 

        /// <summary>
        /// The only request in this file that goes to code_gift instead of shop.
        /// </summary>
        public override string url { get { return urlbase + "/sanguo/code_gift"; } }
        public override string[] allparams { get { return new string[] { "cmd=getGift",  
                                                                         "code=" + m_strKeyCode
                                                            }; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this);



            AnalysisCheck();

            if (null != recvScript) recvScript.RevcNetShop_getGift(this);

            return true;
        }
    }


    //--VIP专享商城内容
    public class vipProduct : NetDataAnalysisBase
    {
        private UIForShop recvScript;

        /// <summary>
        /// Sent as cmd=vipProduct with no other parameter; the reply has the same product and page
        /// fields as all_Product.
        /// </summary>
        public vipProduct(UIForShop script)
        {
            recvScript = script;

            this.product = new SysShop[1];
            this.product[0] = new SysShop();
        }

        public SysShop[] product { get; set; }

        public int pageNo { get; set; }

        public int pageAllCount { get; set; }

        public override string url { get { return urlbase + "/sanguo/shop"; } }
        public override string[] allparams { get { return new string[] { "cmd=vipProduct" }; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this);



            AnalysisCheck();

            if (null != recvScript) recvScript.RevcNetShop_vipProduct(this);

            return true;
        }
    }
}
