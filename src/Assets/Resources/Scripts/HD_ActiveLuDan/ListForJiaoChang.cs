/*
 * Fills a paged card list from a RaiseTraining reply and keeps the parent XunLianGroupForJiaoChang
 * told of the current page and the selected card. SetList loads one card per general, named gene0,
 * gene1 and so on, and gives each card the training entry whose id matches. It then pads the list
 * and refreshes the camera. Both page callbacks cast uiParent to XunLianGroupForJiaoChang, so the
 * list must sit under that group.
 */
using UnityEngine;





///<summary>
///条目容器，条目容器中装有武将卡
/// </summary>
public class ListForJiaoChang : CLUIList
{
	///<summary>
	///该属性为武将的数量
	/// </summary>
	int generalsLength;
	///记录当前页
	int m_nCurPage;
	
	protected override string sprites()
	{
		return string.Empty;
	}
	protected override string resources()
	{
		return @"
		ItemResource,	UIPrefabs/UIForJiaoChang/UIWuJiangKaForJiaoChang,	Group;
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();
		// Four cards across and one row gives four cards per page, which is what the (curPage-1)*4
		// index in ScrollToPage relies on.
		xCountForEachContainer = 4;
		yCountForEachContainer = 1;
	
		
		
	}
	
	
	///<summary>
	///每当开始创建武将卡容器（也就是显示第一页）的时候就执行这个方法
	/// </summary>
	protected override void FirstCreatListContainer()
	{
		base.FirstCreatListContainer();
		m_nCurPage = 1;
		((XunLianGroupForJiaoChang)uiParent).SetPage(m_nCurPage);
		((XunLianGroupForJiaoChang)uiParent).SetXuanZhongWuJiang(( GetSprite<WuJiangKaForJiaoChang>("gene0")));
	}
	///<summary>
	///进行下一页或者上一页的时候调用该方法
	///</summary>
	protected override void ScrollToPage(int curPage, int pageCount)
	{
		base.ScrollToPage(curPage, pageCount);
		((XunLianGroupForJiaoChang)uiParent).SetPage(curPage);
		((XunLianGroupForJiaoChang)uiParent).SetXuanZhongWuJiang(( GetSprite<WuJiangKaForJiaoChang>("gene"+((curPage-1)*4).ToString())));
	}

	///<summary>
	///SetList，用作在武将卡添加完后对，武将卡的内部的信息进行修改
	///</summary>
	public void SetList(NetGround.RaiseTraining netAnalysis)
	{
		generalsLength = netAnalysis.generals.Length;
		for (int i = 0; i < generalsLength; i++)
		{
			
			Load("ItemResource", "gene"+i);
			GetSprite<CLUIGroup>("gene"+i.ToString()).Initialize();
			GetSprite<WuJiangKaForJiaoChang>("gene"+i.ToString()).SetWuJiangKa(netAnalysis.generals[i]);
			
			for (int j=0;j<netAnalysis.trings.Length;j++)
			{
				//训练信息的id与该武将的id相同时才设置
				if (netAnalysis.trings[j].id == netAnalysis.generals[i].id)
				{
					GetSprite<WuJiangKaForJiaoChang>("gene"+i.ToString()).SetTringInfo(netAnalysis.trings[j]);
				}
			}
			PutGroupToList(GetSprite<CLUIGroup>("gene"+i.ToString()));
			

		}
		FillEmptyToList();
		scrollList.UpdateCamera();
	}
	///<summary>
	///该接口用做从第N页跳转到第一页的时候调用
	///</summary>
	public void UpdateCamera()
	{
		scrollList.UpdateCamera();
	}
}
