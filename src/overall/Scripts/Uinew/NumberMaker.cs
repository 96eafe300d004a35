/*
 * Draws a number string as a row of cloned sprites, each cut from one strip texture of
 * textureSpriteNum equal cells. Digits 0 to 9 use cells 0 to 9, '.' uses cell 10 and '%' cell 11.
 * MakeNum destroys the previous clones, places one per character starting where anchor says, and
 * sets each clone's UVs to its cell.
 */
using UnityEngine;
using System.Collections;

public class NumberMaker : MonoBehaviour {		
	
	public enum NumberAnchor
	{
		Left,
		Right,
		Center
	}
	
	public Texture2D numTexture;
	public float textureSpriteNum;
	public NumberAnchor anchor;
	
	public Vector2 buttonSize;
	
	Vector2 singleButtonSize;
	ArrayList childrenList;
	
	void Awake()
	{
		childrenList = new ArrayList();
		
		// buttonSize covers the whole strip, so each cell is buttonSize.x / textureSpriteNum wide;
		// for example, 240 wide with 12 cells gives 20.
		singleButtonSize = new Vector2(buttonSize.x/ textureSpriteNum, buttonSize.y);
	}
	
	void DestoryChildren()
	{
		for(int i=0;childrenList!=null && i<childrenList.Count;i++)
		{
			Destroy((GameObject)childrenList[i]);
		}
	}
	
	public void MakeNum(string numstr)
	{
		DestoryChildren();
		// Recomputed here, so changes to buttonSize or textureSpriteNum after Awake take effect.
		singleButtonSize = new Vector2(buttonSize.x/ textureSpriteNum, buttonSize.y);
		
		float posX = 0;
		switch(anchor)
		{
			case NumberAnchor.Left:{posX = singleButtonSize.x/2;break;}
			// For example, with cells 20 wide and 3 characters: Left starts at 10 so the row spans
			// 0 to 60, Right starts at -50 so it ends at 0, and Center starts at -20 so it spans
			// -30 to 30.
			case NumberAnchor.Right:{posX = singleButtonSize.x/2 - singleButtonSize.x * numstr.Length;break;}
			case NumberAnchor.Center:{posX = (singleButtonSize.x - singleButtonSize.x * numstr.Length)/2;break;}
		}		
		
		for(int i=0;i<numstr.Length;i++)
		{
			GameObject go = GUIUtils.LoadAndCloneUI("Normal/SingleNumber",transform);
				go.transform.localPosition = new Vector3(posX+i*singleButtonSize.x,0,0);
				go.transform.localScale = Vector3.one;
			
			( go.GetComponent<UIButton>() as SpriteRoot).SetTexture(numTexture);
			( go.GetComponent<UIButton>() as SpriteRoot).SetSize(singleButtonSize.x,singleButtonSize.y);
			
			switch(numstr[i])
			{
				case '.':{( go.GetComponent<UIButton>() as SpriteRoot).SetUVs(new Rect(10/textureSpriteNum,0,1/textureSpriteNum,1));break;}
				case '%':{( go.GetComponent<UIButton>() as SpriteRoot).SetUVs(new Rect(11/textureSpriteNum,0,1/textureSpriteNum,1));break;}
				// Character c maps to cell c - '0', one cell wide and the full texture high.
				default:{( go.GetComponent<UIButton>() as SpriteRoot).SetUVs(new Rect((numstr[i]-'0')/textureSpriteNum,0,1/textureSpriteNum,1));break;}
			}
			childrenList.Add((GameObject)go);
		}
	}
}
