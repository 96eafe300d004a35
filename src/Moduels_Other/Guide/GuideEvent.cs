using UnityEngine;

public enum EventState
{
    Free,
    Down,
    Move,
    Drag,
    Multi,
}



//场景状态
public enum GameState
{
    NoLogin, //还没有登录界面
    InLogin,//正在请求用户登录
    FinishLogin,//登录完成
    NewbieLogin,//新手引导用户登陆
    FinishStart,//游戏初始化完成
    Loading,//读取场景中
	/// <summary>
	/// Members have no explicit values, so adding a state earlier in the list shifts the numbers of
	/// every later state.
	/// </summary>
	InGame,//游戏启动
	Error,//游戏出错
}
