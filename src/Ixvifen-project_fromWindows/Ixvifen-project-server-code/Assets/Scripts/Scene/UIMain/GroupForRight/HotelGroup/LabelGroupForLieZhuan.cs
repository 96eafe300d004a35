/*
 * Declares a group of five labels, each row giving a name, a path and a type, and loads no extra
 * resources.
 */
using UnityEngine;

public class LabelGroupForLieZhuan : CLUIGroup
{
	protected override string sprites()
	{
		return
		@"
		dengjishangxian,	dengjishangxian,	Label;
		JiNeng,				JiNeng,				Label;
		JiNengMiaoShu,		JiNengMiaoShu,		Label;
		MiaoShu,			MiaoShu,			Label;
		zhenfa,				zhenfa,				Label;
		";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
}
