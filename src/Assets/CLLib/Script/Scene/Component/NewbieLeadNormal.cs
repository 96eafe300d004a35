/*
 * A placeholder group for the guide's unfinished state. It declares no resources or sprites and
 * adds nothing to base initialization.
 */
using UnityEngine;

/// <summary>
/// 引导任务没有完成时
/// </summary>
public class NewbieLeadNormal : CLUIGroup {

	//初始化加载
	protected override string resources()
	{
		string str = string.Empty ;
		return str;
	}
	
	//初始化创建
	protected override string sprites()
	{                   
		string str = @"
		";

		return str;
	}

	public override void Initialize ()
	{
		base.Initialize ();
	}
}
