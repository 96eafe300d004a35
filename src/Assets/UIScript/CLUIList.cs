/*
 * Base class for list views backed by a CLScrollList component on the same object. Subclasses push
 * groups or game objects into it, and the per-page grid counts are copied to the scroll list
 * lazily, just before the first item is added. Initialize hands the scroll list two hooks that
 * subclasses can override.
 */
using UnityEngine;

public abstract class CLUIList : CLUIBase
{
	protected CLScrollList	scrollList;
	/// <summary>
	/// Items per page along x and y. Subclasses must set these before the first Put call, since
	/// they are copied only once until ClearList re-arms the copy.
	/// </summary>
	protected int			xCountForEachContainer;
	protected int			yCountForEachContainer;
	bool 					setDistanceDone = false;
	
	// Use this for initialization
	public override void Initialize()
	{
		base.Initialize();
		
		scrollList = GetComponent<CLScrollList>();
		
		scrollList.SetFirstCreatListContainer(FirstCreatListContainer);   
		scrollList.SetScrollToLastPage(ScrollToPage);
	
	}
	
	public virtual void ClearList()
	{
		scrollList.Clear();
		// Re-arms SetDistance, so the next fill copies the page counts again and resets the scroll
		// list.
		setDistanceDone	= false;
	}
	
	public void ToNextPage()
	{
		scrollList.MoveRight();
	}
	
	public void ToLastPage()
	{
		scrollList.MoveLeft();
	}
	
	public void MoveTo(int pageNo)
	{
		scrollList.MoveTo(pageNo);
	}
	public void RemoveItem(GameObject _go)
	{
		
		scrollList.RemoveItem(_go.GetComponent<UIListItemContainer>());
	}
	
	virtual protected	void	FirstCreatListContainer()
	{
		
	}
		
	virtual protected	void	ScrollToPage(int curPage, int pageCount)
	{
		
	}	
	
	protected void PutGroupToList(CLUIGroup uiGroup)
	{
		// The first put after Initialize or ClearList applies the grid counts before any container
		// is created.
		if(!setDistanceDone)
		{
			SetDistance();
		}
			
		scrollList.CreatNewContainerToPage(uiGroup.gameObject);
	}	
	protected	void  PutGameObjectToList(GameObject go)
	{
		if(!setDistanceDone)
		{
			SetDistance();
		}
		
		scrollList.CreatNewContainerToPage(go);
	}	
	
	public	void	FillEmptyToList()
	{
		scrollList.FillEmptyContainerToPage();
	}
	private	void	SetDistance()
	{
		
		scrollList.xCountForEachPage	= xCountForEachContainer;
		scrollList.yCountForEachPage	= yCountForEachContainer;
		// Reset runs after the counts change, so the scroll list rebuilds its layout with them.
		scrollList.Reset();
		setDistanceDone	= true;	
	}
}
