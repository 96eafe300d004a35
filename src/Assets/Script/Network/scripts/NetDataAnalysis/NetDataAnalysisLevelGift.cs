/*
 * Requests for the screen served at urlbase plus "/sanguo/level_gift", both handing the filled
 * object to a UIForLevelGift. Main fetches the gift contents and per-level lists, and AddGift
 * sends one kind value and gets back resource amounts. Neither calls AnalysisCheck, and both
 * return true from Analysis.
 */
using UnityEngine;

namespace LevelGift
{
	/// <summary>
	/// One reward row inside Main.gift. The name and pic fields start empty.
	/// </summary>
	public class Sys_Item
	{
		public Sys_Item()
		{
			name=string.Empty;
			pic=string.Empty;
		}
		
		public int count{    get;    set; } //数量
		public string name{    get;    set; } //名称
		public string pic{    get;    set; } //图片
		public int quality{    get;    set; } //quality
	}

	public class Main : NetDataAnalysisBase 
	{
		private UIForLevelGift recvScript;
		public Main(UIForLevelGift script)
		{
			// Every array starts with one element (gift with a default Sys_Item, levelList and
			// countList at zero, nameList empty), so none is null before the reply is read.
			gift = new Sys_Item[1];
			gift[0] = new Sys_Item();
			levelList = new int[1];
			countList = new int[1];
			countList[0] = 0;
			nameList = new string[1];
			nameList[0] = string.Empty;
			recvScript = script;
		}
		
		public Sys_Item[] gift{    get;    set; } //所获道具奖励
		/// <summary>
		/// The three per-level lists are filled from the same reply and describe the same set of
		/// opening levels.
		/// </summary>
		public int[] levelList{    get;    set; } //开放等级列表
		public int[] countList{    get;    set; } //开放等级领取次数列表
		public string[] nameList{    get;    set; } //开放等级名称列表
		public int firstLevel{    get;    set; }
		public int size{    get;    set; } //礼包大小
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/level_gift";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=main",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvMain(this);
			}
			return true;
		}
	}
	
	public class AddGift : NetDataAnalysisBase 
	{
		private int kind;
		private UIForLevelGift recvScript;
		/// <summary>
		/// kind is fixed at construction and cannot be changed later, since the field is private.
		/// </summary>
		public AddGift(UIForLevelGift script,int _kind)
		{
			kind = _kind;
			recvScript = script;
		}
		
		public int coin{    get;    set; } //铜钱
		public int gold{    get;    set; } //元宝
		public int food{    get;    set; } //粮草
		public int soldier{    get;    set; } //士兵
		public int pop{    get;    set; } //声望
		public int order{    get;    set; } //军令
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/level_gift";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				// Example: new AddGift(ui, 3) yields {"cmd=addGift", "kind=3"}.
				string[] strParams = new string[]{
					"cmd=addGift",
					"kind=" + kind.ToString()
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.AddGift(this);
			}
			return true;
		}
	}
}
