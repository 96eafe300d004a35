/*
 * Builds a paged grid from several UIScrollList instances that scroll together. There is one list
 * per row when horizontal or per column when vertical, each showing xCountForEachPage or
 * yCountForEachPage items per page. Initialize creates and places the lists,
 * CreatNewContainerToPage fills them page by page, and FillEmptyContainerToPage pads short lists
 * so all span the same pages. Dragging one list drags the others. On release the drag distance
 * picks the next page, the previous page or a snap back, and scrollToPageDelegate is told the new
 * page.
 */
using UnityEngine;


public class CLScrollList : MonoBehaviour {
	
	protected UIScrollList[] listArray;
	
	
	public Vector2 containerSize;
	public Vector2 viewableArea;
	public UIScrollList.ORIENTATION orientation = UIScrollList.ORIENTATION.HORIZONTAL;
	public float xCountForEachPage;
	public float yCountForEachPage;
	
	/// <summary>
	/// currentPage counts from 1; pageCount is the number of pages opened by
	/// CreatNewContainerToPage and is 0 while the lists are empty.
	/// </summary>
	protected int currentPage;
	protected int pageCount = 0;
	
	protected float itemCountForEachListInPage = 0;

	
	private POINTER_INFO pointer_info;

	
	public delegate void FirstCreatListContainerDelegate();
	public delegate void ScrollToPageDelegate(int curPage,int pageCount);
	/// <summary>
	/// Both are invoked directly, so set them before the first CreatNewContainerToPage call and
	/// before any page move.
	/// </summary>
	public FirstCreatListContainerDelegate firstCreatListContainerDelegate;
	public ScrollToPageDelegate scrollToPageDelegate;
	
	/// <summary>
	/// True until the first container is added after Initialize or Clear, so
	/// firstCreatListContainerDelegate fires once per fill.
	/// </summary>
	private bool isfirstcreatlistcontainer = false;
	
	
	/// <summary>
	/// Must run before items are added; it creates the lists and starts at page 1 with no pages.
	/// </summary>
	public void Initialize()
	{
		this.CreatScrollList();			// in initialization 
		this.isfirstcreatlistcontainer = true;
		this.currentPage = 1;
		this.pageCount = 0;
	}
	
	
	public void Reset()
	{
		this.Clear();
		this.Initialize();
	}
	
	
	
	// return play's container gameobject
	public GameObject CreatNewContainerToPage( GameObject containerGO )
	{
		UIScrollList findedList = null;
		
		if( this.isfirstcreatlistcontainer )
		{
			this.firstCreatListContainerDelegate();
			this.isfirstcreatlistcontainer = false;
		}
		
		float _itemCount = 0;
		switch( this.orientation )
		{
		case UIScrollList.ORIENTATION.HORIZONTAL:
			_itemCount = this.xCountForEachPage;
			break;
		case UIScrollList.ORIENTATION.VERTICAL:
			_itemCount = this.yCountForEachPage;
			break;
		}
		
		int i;
		for( i=0 ; i<this.listArray.Length ; i++ )
		{
			// Picks the first list not yet full for the pages opened so far, and opens a new page
			// on list 0 when all are full. With 2 lists and 3 per page, items 1-3 go to list 0,
			// items 4-6 to list 1, and item 7 opens page 2 on list 0.
			if( this.listArray[i].Count < this.pageCount*_itemCount )
			{
				findedList = this.listArray[i];
				break;
			}
		}
		if( i == this.listArray.Length )
		{
			this.pageCount++;
			findedList = this.listArray[0];
		}
		
		
		
		
		UIListItemContainer item = containerGO.GetComponent<UIListItemContainer>();
		if( item == null ) 
		{
			item = containerGO.AddComponent<UIListItemContainer>();
		}
			
		findedList.AddItem( containerGO );
		
		// Returns the same GameObject it was given, now carrying a UIListItemContainer.
		return containerGO;
	}
	
	
	/// <summary>
	/// Every list is asked to remove the item, so callers need not know which list holds it;
	/// pageCount is not reduced.
	/// </summary>
	public void RemoveItem( UIListItemContainer _item )
	{
		for( int i=0 ; i<this.listArray.Length ; i++ )
		{
			this.listArray[i].RemoveItem( _item, true );
		}
	}
	
	
	
	// in list as in page 
	public void FillEmptyContainerToPage()
	{
		if( this.listArray != null )
		{
			float _itemCount = 0;
			switch( this.orientation )
			{
			case UIScrollList.ORIENTATION.HORIZONTAL:
				_itemCount = this.xCountForEachPage;
				break;
			case UIScrollList.ORIENTATION.VERTICAL:
				_itemCount = this.yCountForEachPage;
				break;
			}
			
			for( int i=0 ; i<this.listArray.Length ; i++ )
			{
				// Pads each list with blanks up to pageCount full pages: with 2 pages of 3, a list
				// of 4 gets 2 blanks and a list of 3 gets 3.
				for( int j=this.listArray[i].Count ; j<this.pageCount*_itemCount ; j++ )
				{					
					GameObject emptyItem = GUIUtils.LoadAndCloneUI("UIPrefabs/EmptyContainer");
					// Blanks take containerSize so they fill the same space as real items.
					emptyItem.GetComponentInChildren<UIButton>().SetSize( this.containerSize.x, this.containerSize.y );
					
					this.listArray[i].AddItem( emptyItem );
				}
				
				// refresh
				this.listArray[i].UpdateCamera();
			}
		}
	}
	
	
	public void UpdateCamera()
	{
		if( this.listArray != null )
		{
			for( int i=0 ; i<this.listArray.Length ; i++ )
			{
				this.listArray[i].UpdateCamera();
			}
		}
	}
	
	

	/// <summary>
	/// Destroys the list objects and resets paging; Initialize must run again before new items,
	/// which Reset does.
	/// </summary>
	public void Clear()
	{
		if( this.listArray != null )
		{
			for( int i=0 ; i<this.listArray.Length ; i++ )
			{
				Destroy( this.listArray[i].gameObject );
			}
			this.listArray = null;
		}
		
		this.isfirstcreatlistcontainer = true;
		this.currentPage = 1;
		this.pageCount = 0;
	}
	
	
		
	// ----------------------------------------
	//	interface behavior
	// ----------------------------------------
	
	// move to next page
	public void MoveRight()
	{
		// On the last page this only snaps back to the current page, without calling
		// scrollToPageDelegate.
		if( this.currentPage < this.pageCount )
		{
			this.currentPage ++;
			this.ListToPage();
			this.scrollToPageDelegate( this.currentPage, this.pageCount );
		}
		else
		{
			this.MoveBack();
		}
	}
	
	
	// move to forward page
	public void MoveLeft()
	{
		if( this.currentPage > 1 )
		{
			this.currentPage --;
			this.ListToPage();
			this.scrollToPageDelegate( this.currentPage, this.pageCount );
		}
		else
		{
			this.MoveBack();
		}
	}
	
	
	public void MoveTo( int pageNo )
	{		
		// Page numbers outside 1 to pageCount are ignored: no scroll and no delegate call.
		if( pageNo >= 1 && pageNo <= this.pageCount )
		{
			this.currentPage = pageNo;
			this.ListToPage();
			this.scrollToPageDelegate( this.currentPage, this.pageCount );
		}
	}	
	
	
	
	
	
	public void SetFirstCreatListContainer( FirstCreatListContainerDelegate _delegate )
	{
		this.firstCreatListContainerDelegate = _delegate;
	}
	
	public void SetScrollToLastPage( ScrollToPageDelegate _delegate )
	{
		this.scrollToPageDelegate = _delegate;
	}
	
	
	
	
	private void CreatScrollList()
	{
		switch( this.orientation )
		{
		case UIScrollList.ORIENTATION.HORIZONTAL:
			this.CreatHorizontalList();
			break;
		case UIScrollList.ORIENTATION.VERTICAL:
			this.CreatVerticalList();
			break;
		}
	}
	
	private void CreatHorizontalList()
	{
		this.itemCountForEachListInPage = this.xCountForEachPage;
		// One list per row; the float count is truncated, so 2.5 rows gives 2 lists.
		this.listArray = new UIScrollList[ (int)yCountForEachPage ];
		
		this.LoadList();
		// Spreads the leftover width evenly: viewable width 400, container width 80 and 4 per page
		// give (400-320)/4=20.
		this.SetItemSpacing( ( viewableArea.x-containerSize.x*xCountForEachPage )/xCountForEachPage );

		// Centres the rows on the local origin: 3 rows with viewable height 100 sit at y=100, 0
		// and -100.
		float _startPositionY = (yCountForEachPage-1)*viewableArea.y/2;
		for( int i=0 ; i<this.listArray.Length ; i++ ) 
		{
			this.listArray[i].transform.localPosition = new Vector3( 0, _startPositionY-viewableArea.y*i, 0 );
		}
	}
	
	private void CreatVerticalList()
	{
		this.itemCountForEachListInPage = this.yCountForEachPage;
		// Same layout turned sideways: one list per column, placed from +x toward -x around the
		// origin.
		this.listArray = new UIScrollList[ (int)xCountForEachPage ];
		
		this.LoadList();
		this.SetItemSpacing( ( viewableArea.y-containerSize.y*yCountForEachPage )/yCountForEachPage );

		float _startPositionX = (xCountForEachPage-1)*viewableArea.x/2;
		for( int i=0 ; i<this.listArray.Length ; i++ ) 
		{
			this.listArray[i].transform.localPosition = new Vector3( _startPositionX-viewableArea.x*i, 0, 0 );
		}
	}
	
	/// <summary>
	/// deltaPos is drag start minus drag end. Horizontally, ending over 10 units left of the start
	/// goes to the next page and over 10 right goes back. Vertically, ending over 10 above the
	/// start goes to the next page. Anything within 10 snaps back.
	/// </summary>
	private void DropedEvent( Vector3 deltaPos )
	{
		switch( this.orientation )
		{
		case UIScrollList.ORIENTATION.HORIZONTAL:
			if( deltaPos.x > 10 )
			{
				this.MoveRight();
			}
			else if( deltaPos.x < -10 )
			{
				this.MoveLeft();
			}
			else
			{
				this.MoveBack();
			}
			break;
		case UIScrollList.ORIENTATION.VERTICAL:
			if( deltaPos.y < -10 )
			{
				this.MoveRight();
			}
			else if( deltaPos.y > 10 )
			{
				this.MoveLeft();
			}
			else
			{
				this.MoveBack();
			}
			break;
		}
	}
	
	private void MoveBack()
	{
		this.ListToPage();
	}
	
	
	private void ListToPage()
	{
		for( int i=0 ; i<this.listArray.Length ; i++ )
		{
			// Maps the page onto each list's 0 to 1 scroll range: page 3 of 5 gives
			// (3-1)/(5-1)=0.5; with one page or none all lists scroll to 0, which avoids dividing
			// by zero.
			this.listArray[i].ScrollListTo( this.pageCount > 1 ? (this.currentPage-1f)/(this.pageCount-1f) : 0f );
		}
	}
	
	
	private void SyncList( UIScrollList scrollList )
	{
		for( int i=0 ; i<this.listArray.Length ; i++ )
		{
			// The dragged list is skipped so it is not driven by its own position.
			if( this.listArray[i] != scrollList )
			{
				this.listArray[i].ScrollListTo( scrollList.ScrollPosition );
			}
		}
	}
	
	
	private void LoadList()
	{
		for( int i=0 ; i<this.listArray.Length ; i++ )
		{		
			// Each list is cloned from the normal/ScrollList prefab under this object, given this
			// object's viewable area and orientation, and wired to both movement callbacks.
			this.listArray[i] = GUIUtils.LoadAndCloneUI( "normal/ScrollList", transform ).GetComponent(typeof(UIScrollList)) as UIScrollList;
			this.listArray[i].viewableArea = this.viewableArea;
			
			this.listArray[i].scrollDecelCoef = 1;
						
			this.listArray[i].listmovingdelegate = new UIScrollList.ListMovingDelegate(ListMovingCallBack);
			this.listArray[i].listendmoveddelegate = new UIScrollList.ListEndMovedDelegate(ListEndMovedCallBack);
						
			this.listArray[i].spacingAtEnds = false;
			this.listArray[i].orientation = this.orientation;
		}
	}
	
	private void SetItemSpacing( float spacing )
	{
		for( int i=0 ; i<this.listArray.Length ; i++ )
		{
			this.listArray[i].itemSpacing = spacing;
		}
	}
	
	
	/// <summary>
	/// Called while a list moves: drags the other lists along and keeps the latest pointer so the
	/// release can measure the drag.
	/// </summary>
	private void ListMovingCallBack( UIScrollList scrollList, POINTER_INFO ptr )
	{
		this.SyncList( scrollList );
		this.pointer_info = ptr;
	}
	
	private void ListEndMovedCallBack()
	{
		this.DropedEvent( this.pointer_info.origPos - this.pointer_info.devicePos );
	}
	
	
}
