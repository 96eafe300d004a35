/*
 * Request and reply classes for the screen served at urlbase plus "/sanguo/store". They differ
 * mainly in the cmd value and the extra key=value strings that allparams returns. A caller builds
 * one with the UI object that should get the result. After the exchange, Analysis passes the
 * object to NetIO.ReadJsonValue to read the reply into its public properties, runs the base class
 * AnalysisCheck, and then hands the object to a receiver method when that reference is set.
 * itemList, EquipmentList, CItem and CEquipment are plain row shapes nested in those replies, and
 * every Analysis here returns true.
 */
using UnityEngine;

namespace NetBaoGuo
{
	/// <summary>
	/// Row shape for item lists. The constructor sets both strings to empty, so a freshly built row
	/// carries no null text.
	/// </summary>
	public class itemList
	{
		public itemList()
		{
			itemPic=string.Empty;
			itemName= string.Empty;
		}
		public int itemId{    get;    set; } //物品类型id
		public string itemPic{    get;    set; } //物品类型图片
		public string itemName{    get;    set; } //物品名称
		public int itemCount{    get;    set; } //数量
	}
	
	/// <summary>
	/// Equipment row, with a level, a kind code and a quality that itemList lacks. It is the
	/// element type of equipmentList in Equipment, PageScroll, C_BaoGuo_Sell and
	/// C_BaoGuo_allEquipSell.
	/// </summary>
	public class EquipmentList
	{
		public EquipmentList()
		{
			itemPic=string.Empty;
			itemName= string.Empty;
		}
		public int itemId{    get;    set; } //物品类型id
		public string itemPic{    get;    set; } //物品类型图片
		public string itemName{    get;    set; } //物品名称
		public int itemLevel{    get;    set; } //等级
		public int itemType{    get;    set; } //0-装备 1-兵书 2-坐骑
		public int geneId{    get;    set; } //geneId
		public int quality{    get;    set; } //整件状态
	}

	/// <summary>
	/// Opening request for the screen (cmd=main). Besides the first page of itemList and its paging
	/// values, its reply also carries the player's coin and gold totals.
	/// </summary>
	public class main : NetDataAnalysisBase 
	{
		private UIForBaoGuo recvScript;
		public main(UIForBaoGuo script)
		{
			recvScript = script;
			// The list starts with one default entry, so itemList is non-null before the reply is
			// read. Code that reads it before Analysis runs sees that single empty row.
			this.itemList = new itemList[1];
			this.itemList[0] = new itemList();

		}
		
		public int curCoin{    get;    set; } //当前铜钱
		public int curGold{    get;    set; } //当前元宝
		public itemList[] itemList{    get;    set; } //宝物类型列表
		public int pageNo{    get;    set; } //当前页码,默认1
		public int pageCount{    get;    set; } //总页数
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=main"
				};
				return strParams;
			}
		}
		
		/// <summary>
		/// The reply is read first, then checked, and only then is the UI notified, so the receiver
		/// sees the filled values.
		/// </summary>
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_main(this);
			}
            return true;
		}
	}
	
	/// <summary>
	/// Requests the list sent with cmd=treasure. Its Analysis reads the reply and runs
	/// AnalysisCheck but calls nothing on recvScript, so a caller must read itemList, pageNo and
	/// pageCount from this object itself.
	/// </summary>
	public class treasure : NetDataAnalysisBase 
	{
		private UIForBaoGuo recvScript;
		public treasure(UIForBaoGuo script)
		{
			recvScript = script;
			this.itemList = new itemList[1];
			this.itemList[0] = new itemList();
		}
		
		public itemList[] itemList{    get;    set; } //宝物列表
		public int pageNo{    get;    set; } //当前页码,默认1
		public int pageCount{    get;    set; } //总页数
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=treasure"
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
			}
            return true;
		}
	}
	
	/// <summary>
	/// Requests the equipment list (cmd=equipment) and passes the filled object to
	/// RevcNetBaoguo_equipment.
	/// </summary>
	public class Equipment : NetDataAnalysisBase 
	{
		private UIForBaoGuo recvScript;
		public Equipment(UIForBaoGuo script)
		{
			recvScript = script;
			// One default row keeps equipmentList non-null until the reply is read.
			equipmentList = new EquipmentList[1];
			equipmentList[0] = new EquipmentList();
		}
		
		public EquipmentList[] equipmentList{    get;    set; } //装备列表
		public int pageNo{    get;    set; } //当前页码,默认1
		public int pageCount{    get;    set; } //总页数
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=equipment"
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_equipment(this);
			}
            return true;
		}
	}
	
	/// <summary>
	/// Fetches one page of a list chosen by kindId. It declares both itemList and equipmentList, so
	/// the same class can take either row shape in its reply.
	/// </summary>
	public class PageScroll : NetDataAnalysisBase 
	{
		/// <summary>
		/// Sent as the kindId parameter, not as itemId.
		/// </summary>
		public int m_nItemID = 0;
		public int m_nPageNo = 0;
		private UIForBaoGuo recvScript;
		public PageScroll(UIForBaoGuo script, int nItemid, int nPageNo)
		{
			m_nItemID = nItemid;
			m_nPageNo = nPageNo;
			recvScript = script;
			// Both lists get one default row, since the reply may fill only one of them.
			this.itemList = new itemList[1];
			this.itemList[0] = new itemList();
			equipmentList = new EquipmentList[1];
			equipmentList[0] = new EquipmentList();

		}
		
		public itemList[] itemList{    get;    set; } //宝物列表
		public EquipmentList[] equipmentList{    get;    set; } //装备列表
		public int pageNo{    get;    set; } //当前页码,默认1
		public int pageCount{    get;    set; } //总页数
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		/// <summary>
		/// Example: new PageScroll(ui, 3, 2) yields {"cmd=pageScroll", "kindId=3", "pageNo=2"}. The
		/// fields are read each time allparams is read, so changing them after construction changes
		/// the next request.
		/// </summary>
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=pageScroll",
					"kindId=" + m_nItemID.ToString(),
					"pageNo=" + m_nPageNo.ToString()
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_PageScroll(this);
			}
            return true;
		}
	}

	/// <summary>
	/// Requests the list sent with cmd=skill and passes it to RevcNetBaoguo_skill.
	/// </summary>
	public class Skill : NetDataAnalysisBase 
	{
		private UIForBaoGuo recvScript;
		public Skill(UIForBaoGuo script)
		{
			recvScript = script;
			this.itemList = new itemList[1];
			this.itemList[0] = new itemList();

		}
		
		public itemList[] itemList{    get;    set; } //兵书列表
		public int pageNo{    get;    set; } //当前页码,默认1
		public int pageCount{    get;    set; } //总页数
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=skill"
				};
				return strParams;
			}
		}

		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_skill(this);
			}
			return true;
		}
	}
	

	/// <summary>
	/// Requests the list sent with cmd=material and passes it to RevcNetBaoguo_Material.
	/// </summary>
	public class C_BaoGuo_Material : NetDataAnalysisBase 
	{
		private UIForBaoGuo recvScript;
		public C_BaoGuo_Material(UIForBaoGuo script)
		{
			recvScript = script;
			this.itemList = new itemList[1];
			this.itemList[0] = new itemList();
		}
		
		public itemList[] itemList{    get;    set; } //材料列表
		public int pageNo{    get;    set; } //当前页码,默认1
		public int pageCount{    get;    set; } //总页数
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=material"
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_Material(this);
			}
			return true;
		}
	}

	/// <summary>
	/// Full item record nested in the CSelect reply. All six string fields start empty, and the
	/// numeric ones start at zero.
	/// </summary>
	public class CItem
	{  
		public CItem()
		{
			name = string.Empty;
			descr = string.Empty;
			effect = string.Empty;
			pic = string.Empty;
			effect_quantity = string.Empty;
			need_item_id = string.Empty;
		}
		
		public int id{    get;    set; } //id
		public int item_type{    get;    set; } //物品类型
		public string name{    get;    set; } //名称
		public string descr{    get;    set; } //描述
		public int price{    get;    set; } //价格
		public int prob{    get;    set; } //几率
		public string effect{    get;    set; } //宝物使用效果
		public int day_limit{    get;    set; } //使用次数限制
		public int avail{    get;    set; } //1-available
		public string pic{    get;    set; } //宝物图片
		public int sell_price{    get;    set; } //出售价格
		public string effect_quantity{    get;    set; } //使用效果数量集合字符串
		public string need_item_id{    get;    set; } //需要其他开启条件物品的id
	}

	/// <summary>
	/// Full equipment record nested in the CSelect reply. Its five string fields start empty.
	/// </summary>
	public class CEquipment
	{
		public CEquipment()
		{
			name = string.Empty;
			pic=string.Empty;
			mould=string.Empty;
			descr=string.Empty;
			direct=string.Empty;
		}
		public int id{    get;    set; } //装备编号
		public string name{    get;    set; } //名称
		public string pic{    get;    set; } //装备图片
		public string mould{    get;    set; } //装备组图
		public int equip_type{    get;    set; } //装备类型
		public int equip_value{    get;    set; } //装备数值显示
		public int effect{    get;    set; } //装备效果
		public float effect_val{    get;    set; } //效果数值比例
		public int price{    get;    set; } //出售价格
		public int level{    get;    set; } //装备等级
		public int next_id{    get;    set; } //进阶后装备编号
		public int level_need{    get;    set; } //进阶装备所需武将等级
		public string direct{    get;    set; } //装备描述
		public int quality{    get;    set; } //品质（装备折损程度）
		public string descr{    get;    set; } //装备说明
		public int level_max{    get;    set; } //强化后最大装备等级
	}
	
	/// <summary>
	/// Detail request for one selected entry, identified by kindId and itemId. Its reply can
	/// describe either an item or equipment. Unlike most classes here, its receiver is a
	/// GroupForBaoGuo.
	/// </summary>
	public class CSelect : NetDataAnalysisBase 
	{
		public int m_nKindId = 0;
		public int m_nItemId = 0;
		private GroupForBaoGuo recvScript;
		public CSelect(GroupForBaoGuo script,int nKindId,int nItemId)
		{
			// The constructor takes the kind before the item id, while the fields are assigned
			// item first; each value still lands in its matching field.
			m_nItemId = nItemId;
			m_nKindId = nKindId;
			recvScript = script;
			geneName=string.Empty;
			keyName=string.Empty;
            desc1 = string.Empty;
			// Both nested records exist before the reply is read.
			item = new CItem();
			equipment = new CEquipment();
		    
        }
		
		public string geneName{    get;    set; } //装备名称
		public CEquipment equipment{    get;    set; } //装备信息
		public CItem item{    get;    set; } //物品信息
		public int buttonType{    get;    set; } //1为夜间宝物2为其他物品
		public string keyName{    get;    set; } //密钥名称
		public int itemCount{    get;    set; } //密钥数量
		public int jinxiang{    get;    set; } //吉祥物,回避装备或物品所获得的石头数量
        public int yinxiang { get; set; } //铜象
        public string desc1 { get; set; } //描述
        
        
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		/// <summary>
		/// Example: new CSelect(g, 1, 42) yields {"cmd=select", "kindId=1", "itemId=42"}.
		/// </summary>
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=select",
					"kindId=" + m_nKindId.ToString(),
					"itemId=" + m_nItemId.ToString()
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_select(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Sells num units of one entry. The reply carries the sale total, the new coin count and a
	/// refreshed page of both list shapes, so the receiver can redraw from this one reply.
	/// </summary>
	public class C_BaoGuo_Sell : NetDataAnalysisBase 
	{
		public int m_nKindId = 0;
		public int m_nItemId = 0;
		public int m_nNum = 0;
		public int m_nPageNo = 0;
		private UIForBaoGuo_BaoWu_Group recvScript;
		/// <summary>
		/// Arguments are kind, item, quantity and then the page to return.
		/// </summary>
		public C_BaoGuo_Sell(UIForBaoGuo_BaoWu_Group script,int nKindId,int nItemId,int nNum, int nPageNo)
		{
			m_nKindId = nKindId;
			m_nItemId = nItemId;
			m_nNum = nNum;
			m_nPageNo = nPageNo;
			recvScript = script;
			this.itemList = new itemList[1];
			this.itemList[0] = new itemList();
			equipmentList = new EquipmentList[1];
			equipmentList[0] = new EquipmentList();

		}
		
		public int getCoin{    get;    set; } //出售总价
		public int curCoin{    get;    set; } //当前铜钱数
		
		public itemList[] itemList{    get;    set; } //宝物列表
		public EquipmentList[] equipmentList{    get;    set; } //装备列表
		public int pageNo{    get;    set; } //当前页码,默认1
		public int pageCount{    get;    set; } //总页数
		public int itemCount{    get;    set; }
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				// Example: new C_BaoGuo_Sell(g, 2, 7, 5, 1) yields {"cmd=sell", "kindId=2",
				// "itemId=7", "num=5", "pageNo=1"}.
				string[] strParams = new string[]{
					"cmd=sell",
					"kindId=" + m_nKindId.ToString(),
					"itemId=" + m_nItemId.ToString(),
					"num=" + m_nNum.ToString(),
					"pageNo=" + m_nPageNo.ToString()
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_C_BaoGuo_Sell(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Sends cmd=allEquipSell with no extra parameters. Its reply carries allPrice, getCoin and
	/// curCoin plus a page of equipmentList, and it goes to a UIForBaoGuo_queding_Group.
	/// </summary>
	public class C_BaoGuo_allEquipSell : NetDataAnalysisBase 
	{
		private UIForBaoGuo_queding_Group recvScript;
		public C_BaoGuo_allEquipSell(UIForBaoGuo_queding_Group script)
		{
			recvScript = script;
			equipmentList = new EquipmentList[1];
			equipmentList[0] = new EquipmentList();
		}
		
		public int allPrice{    get;    set; } //出售总价
		public int getCoin{    get;    set; } //获得铜钱
		public int curCoin { get; set; } //当前铜钱数
		public EquipmentList[] equipmentList{    get;    set; } //装备出售预览
		public int pageCount { get; set; } //总页数
		public int pageNo{ get; set; } //当前页码,默认1
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=allEquipSell"
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_C_BaoGuo_allEquipSell(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Opens a box entry, sending its itemId, the page to return and an itemType. The reply pairs
	/// the refreshed list with key details (keyId, keyName, userHave, needGold) and name strings.
	/// </summary>
	public class C_BoxOpen : NetDataAnalysisBase 
	{
		public int m_nItemId = 0;
		public int  m_nPageNo = 0;
		public int  m_nItemType = 0;
		private UIForBaoGuo_shiyong_Group recvScript;
		public C_BoxOpen(UIForBaoGuo_shiyong_Group script,int nItemId,int nPageNo,int nItemType)
		{
			m_nItemId = nItemId;
			m_nPageNo = nPageNo;
			m_nItemType = nItemType;
			recvScript = script;
			// All five reply strings start empty, so a receiver reading them before or without a
			// value gets "" rather than null.
			common = string.Empty;
			valued = string.Empty;
			lieming = string.Empty;
			keyName = string.Empty;
			boxName = string.Empty;
			this.itemList = new itemList[1];
			this.itemList[0] = new itemList();
		}
		
		public itemList[] itemList{    get;    set; } //宝物列表
		public int pageNo{    get;    set; } //当前页码,默认1
		public int pageCount{    get;    set; } //总页数
		public int userHave{    get;    set; } //密钥拥有数
		public string common{    get;    set; } //普通用户名称，存在“，” 使用split分割得数组
		public string valued{    get;    set; } //高级用户名称，存在“，” 使用split分割得数组
		public string lieming{    get;    set; } //勋章名称
		public int keyId{    get;    set; } //密钥ID
		public string keyName{    get;    set; } //密钥名称
		public int needGold{    get;    set; } //需要元宝数量
		public string boxName{    get;    set; } //宝物名称
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				// The ints are joined by string concatenation without ToString, which gives the
				// same decimal text. For example, itemId 12 becomes "itemId=12".
				string[] strParams = new string[]{
					"cmd=boxOpen",
					"itemId=" + m_nItemId,
					"pageNo=" + m_nPageNo,
					"itemType=" + m_nItemType,
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_C_BoxOpen(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Buys the key given by keyId and asks for the page pageNo back. The reply carries the new
	/// gold total, the refreshed list and an errorMsg string, which starts empty.
	/// </summary>
	public class CBuyKeyOK : NetDataAnalysisBase 
	{
		public int m_nKeyId = 0;
		public int m_nPageNo = 0;
		private UIForBaoGuo_queding_goumai_Group recvScript;
		public CBuyKeyOK(UIForBaoGuo_queding_goumai_Group script,int nKeyId, int nPageNo)
		{
			m_nKeyId = nKeyId;
			m_nPageNo = nPageNo;
			recvScript = script;
			common = string.Empty;
			valued = string.Empty;
			errorMsg = string.Empty;
			this.itemList = new itemList[1];
			this.itemList[0] = new itemList();
		}
		
		public int curGold{    get;    set; } //当前元宝数
		public string common{    get;    set; } //普通用户名称，存在“，” 使用split分割得数组
		public string valued{    get;    set; } //高级用户名称，存在“，” 使用split分割得数组
		public int pageCount{    get;    set; } //总页数
		public int pageNo{    get;    set; } //当前页数
		
		public itemList[] itemList{    get;    set; } //宝物列表
		public string itemPic{    get;    set; } //物品图片
		public string errorMsg{    get;    set; } //错误反馈信息
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/store";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				// Example: new CBuyKeyOK(g, 4, 1) yields {"cmd=buyKeyOK", "keyId=4", "pageNo=1"}.
				string[] strParams = new string[]{
					"cmd=buyKeyOK",
					"keyId="+m_nKeyId,
					"pageNo="+m_nPageNo,
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RevcNetBaoguo_CBuyKeyOK(this);
			}
			return true;
		}
	}
}
