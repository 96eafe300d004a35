/*
 * Building component that finishes a strategy upgrade with the server. Update waits until the
 * stored status is 1 and the cd_time countdown is over, then moves curStrategyState to 2 and sends
 * UpdateDataStrategy. updateDateStrategy either applies the result or sets a new deadline.
 */
using UnityEngine;
using NetStrategy;

public class Strategy : BuildBaseForMyCountry
{
	public int curStrategyState;//表示当前的状态，0表示锁住正常状态，1表示升级状态，2表示升级结束还没有返回服务器的状态
	
	protected override void Awake()
	{
		base.Awake();
		curStrategyState = GamePlayer.Instance.strategy.status;
	}
	
	// Use this for initialization
	protected override void Start ()
	{
		base.Start();
	}
	
	// Update is called once per frame
	protected override void Update ()
	{
		base.Update();
		// Reads the shared status, so once a successful reply sets it to 0 this stops sending.
		if(GamePlayer.Instance.strategy.status == 1 && curStrategyState != 2)
		{
			if(GamePlayer.Instance.strategy.cd_time + 1  <= Time.realtimeSinceStartup)//保证了1s之内只发送一次
			{
				curStrategyState=2;
				//发送数据给服务器
				mainLogic.SendMsg(new UpdateDataStrategy(this));
			}
		}
		
	}
	
	
	
	protected override void MouseTap(Vector3 mousePosition)
	{
		base.MouseTap(mousePosition);//基类函数执行
		uiMain.OnStrategy();
	}
	
	
	
	
    public void updateDateStrategy(UpdateDataStrategy netAnalysis)
    {
		if(netAnalysis.flag == 1)
		{
			GamePlayer.Instance.strategy.kind = netAnalysis.kind;
			GamePlayer.Instance.strategy.status=0;
			GameObject go = GameObject.Find("UIForStrategy");
			if(go != null)
			{
				go.GetComponent<UIForStrategy>().SetUpdateDone();	
			}
			curStrategyState=0;
		}
		else
		{
			// Not done: the deadline moves to remainTime seconds from now, and state 1 lets the
			// check above send again once it passes.
			GamePlayer.Instance.strategy.cd_time = netAnalysis.remainTime + Time.realtimeSinceStartup;		
			this.curStrategyState =1;
		}
    }
	
}
