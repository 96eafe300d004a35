/*
 * Lays out a horizontal row of up to eight skill slots, built by SetList from the server's icon
 * array and the count of opened slots. Slots are named yixuejineng0, yixuejineng1 and so on, and
 * SetJiNengUI and the slot groups use these names to find the openable slot.
 */
using UnityEngine;

public class YiXueJiNengListForWuJiangXinXi : CLUIList {
	protected override string sprites()
	{
		return @"";
	}
	protected override string resources()
	{
		return @"
		yixuejineng,	UIPrefabs/UIForWuJiangXinXi/UIJiNeng/YiXueJiNengForXinXi,	Group;
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		//横着放
		xCountForEachContainer = 5;
		yCountForEachContainer = 1;
	}
	public void SetList(string[] skillIcon,int skillOpenStatus,int status=0){
		//设置已学技能
		ClearList();
		int i=0;
		// Opened slots 0 to skillOpenStatus-1 show skillIcon[i], so skillIcon needs at least
		// skillOpenStatus entries.
		for(;i<skillOpenStatus;i++){
			Load("yixuejineng","yixuejineng"+i.ToString());
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).Initialize();
			GetSprite<CLUIGroup>("yixuejineng"+i.ToString()).transform.Find("Label").GetComponent<SpriteText>().Text="";
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).SetPic(skillIcon[i],i);
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).SetStatus(status);
			//设置点击事件
			PutGroupToList(GetSprite<CLUIGroup>("yixuejineng"+i.ToString()));
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).HideDiInvoke();
		}
		// With status 0, one openable slot follows, then locked slots up to eight. For example,
		// skillOpenStatus 3 gives slots 0–2 with icons, slot 3 openable and slots 4–7 locked; a
		// nonzero status gives only slots 0–2. The openable slot's Di is not armed here; callers
		// do that with SetDi.
		if(i<8 && status==0){
			//设置可学习状态
			Load("yixuejineng","yixuejineng"+i.ToString());
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).Initialize();
			GetSprite<CLUIGroup>("yixuejineng"+i.ToString()).transform.Find("Label").GetComponent<SpriteText>().Text="可开启";
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).HidePic();
			PutGroupToList(GetSprite<CLUIGroup>("yixuejineng"+i.ToString()));
			i++;
		}
		for(;i<8 && status==0;i++){
			//设置不可学习(未开启)
			Load("yixuejineng","yixuejineng"+i.ToString());
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).Initialize();
			GetSprite<CLUIGroup>("yixuejineng"+i.ToString()).transform.Find("Label").GetComponent<SpriteText>().Text="未解锁";
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).HidePic();
			PutGroupToList(GetSprite<CLUIGroup>("yixuejineng"+i.ToString()));
			GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+i.ToString()).HideDiInvoke();
		}
		FillEmptyToList();
	}
}
