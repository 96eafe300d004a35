/*
 * A group declaring only the guanbi button. Its Initialize adds nothing to the base and wires no
 * handler.
 */
using UnityEngine;

public class NewbieLeadZhaomu : CLUIGroup {
	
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
		guanbi,				guanbi,				Button;
		";

		return str;
	}
	
	public override void Initialize ()
	{
		base.Initialize ();
	}
}
