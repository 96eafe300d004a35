/*
 * Building component that drives the hotel upgrade countdown. While curHotelState is 1, Update
 * shows an upgrade animation; once the countdown ends it moves to state 2 and sends
 * UpdateDateHotel. NetHotel_RecvUpdateDateHotel then either completes the upgrade or sets a new
 * deadline and returns to state 1.
 */
using UnityEngine;
using NetHotel;

public class Hotel : BuildBaseForMyCountry
{
	public int curHotelState;//表示当前的状态，0表示锁住正常状态，1表示升级状态，2表示升级结束还没有返回服务器的状态
	public GameObject shengjidonghua; //对应的升级动画
	private int level=0;
	protected override void Awake()
	{
		base.Awake();
		curHotelState = GamePlayer.Instance.hotel.status;
	}
	
	// Use this for initialization
	protected override void Start ()
	{
		base.Start();
	}
	
	// Update is called once per frame
	protected override void Update ()
	{
		// level starts at 0, so the label is written on the first frame and again after each level
		// change.
		if(level!=GamePlayer.Instance.hotel.level)
		{
			level = GamePlayer.Instance.hotel.level ;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/KeZhan").transform.GetComponent<SpriteText>().Text ="LV." + GamePlayer.Instance.hotel.level.ToString();
		}
		base.Update();
		if(curHotelState == 1)
		{
			//升级动画
			if(shengjidonghua == null)
			{
				 
				 shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(gameObject);
			
			}
			// For example, a cd_time of 100.0 sends at 101.0 or later. Switching to state 2 first
			// keeps later frames from sending again.
			if(GamePlayer.Instance.hotel.cd_time + 1  <= Time.realtimeSinceStartup)//保证了1s之内只发送一次
			{
				curHotelState=2;
				if(shengjidonghua!=null)
				{
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);	
				}
				mainLogic.SendMsg(new UpdateDateHotel(this));//发送数据给服务器
			}

			
		}
		
	}
	
	protected override void MouseTap(Vector3 mousePosition)
	{
		base.MouseTap(mousePosition);//基类函数执行
		uiMain.OnHotel();
	}
	
	
	
	
    public void NetHotel_RecvUpdateDateHotel(UpdateDateHotel netAnalysis)
    {
		if(netAnalysis.flag == 1)
		{
			
			GamePlayer.Instance.hotel.level+=1;
			GamePlayer.Instance.hotel.status=0;
			GamePlayer.Instance.hotel.cd_time=Time.realtimeSinceStartup;
			
			GameObject go = GameObject.Find("UIForMain/UIPanelManager/UIMainForMyCountry/UIForHotel");
			if(go != null)
			{
				go.GetComponent<UIForHotel>().PClose();	
			}
		}
		else
		{
			// Not finished yet: the deadline becomes needTime seconds from now and state 1
			// resumes, so another request goes out about needTime + 1 seconds later.
			GamePlayer.Instance.hotel.cd_time = netAnalysis.needTime + Time.realtimeSinceStartup;		
			this.curHotelState =1;
		}
    }
	
}
