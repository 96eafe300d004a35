/*
 * Declares a group of six labels, each row giving a name, a path and a type, and loads no extra
 * resources.
 */
using UnityEngine;

public class LabelGroupForWuJiangKa : CLUIGroup
{
	protected override string sprites()
	{
		return
		@"
		fangyu,		fangyu,		Label;
		gongji,		gongji,		Label;
		tongbi,		tongbi,		Label;
		xingming,	xingming,	Label;
		xueliang,	xueliang,	Label;
		tili,		tili,		Label;
		";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
}
