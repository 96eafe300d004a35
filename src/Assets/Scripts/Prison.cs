/*
 * Building component for the jail, showing up to three occupant portraits. Start calls SetState,
 * which finds each portrait button and its frame under the 3D label camera and hides all six. It
 * then shows each slot whose GamePlayer head entry is filled and loads that slot's texture;
 * clearHead empties one slot.
 */
using UnityEngine;
using System.Collections;

public class Prison : BuildBaseForMyCountry
{
	private UIButton[] TouXiang;
	private UIButton[] Kuang;
	protected override void Awake()
	{
		base.Awake();
	}
	
	// Use this for initialization
	protected override void Start ()
	{
		base.Start();
		SetState();
	}
	
	// Update is called once per frame
	protected override void Update ()
	{
		base.Update();
	}
	
	
	protected override void MouseTap(Vector3 mousePosition)
	{
		base.MouseTap(mousePosition);
		uiMain.OnJianYu();
	}
	
	public void SetState()
	{
		TouXiang = new  UIButton[3];
		TouXiang[0] = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/LaoFangPic1/Pic1").GetComponent<UIButton>();
		TouXiang[1] = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/LaoFangPic2/Pic2").GetComponent<UIButton>();
		TouXiang[2] = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/LaoFangPic3/Pic3").GetComponent<UIButton>();
		Kuang = new  UIButton[3];
		Kuang[0] = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/LaoFangPic1").GetComponent<UIButton>();
		Kuang[1] = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/LaoFangPic2").GetComponent<UIButton>();
		Kuang[2] = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/LaoFangPic3").GetComponent<UIButton>();
		for(int  i =0;i<3;i++)
		{
			TouXiang[i].transform.localScale = Vector3.zero;
			Kuang[i].transform.localScale = Vector3.zero;
		}
		
		// head is indexed into three-element arrays, so it must have at most three entries.
		for(int i=0;i<GamePlayer.Instance.head.Length;i++)
		{
			// A null entry is not equal to string.Empty, so it counts as filled.
			if(GamePlayer.Instance.head[i]!=string.Empty)
			{
				TouXiang[i].transform.localScale = Vector3.one;
				Kuang[i].transform.localScale = Vector3.one;
				// The texture is set at once, because a coroutine runs up to its first yield
				// inside StartCoroutine.
				StartCoroutine(SetOccHead(i));
				
			}
			else
			{
				TouXiang[i].transform.localScale = Vector3.zero;
				Kuang[i].transform.localScale = Vector3.zero;
			}
			
		}
	}
	
	IEnumerator SetOccHead(int index)
	{
		GUIUtils.SetHeadTexture(TouXiang[index].gameObject,GamePlayer.Instance.head[index]);
		yield return null;
	}
		
	/// <summary>
	/// cage is 1-based (cage 1 clears slot 0) and needs SetState to have built the arrays first;
	/// values outside 1..3 throw.
	/// </summary>
	public void clearHead(int cage)
	{
		TouXiang[cage-1].transform.localScale = Vector3.zero;
		Kuang[cage-1].transform.localScale = Vector3.zero;
		GamePlayer.Instance.head[cage-1] = string.Empty;
	}
}
