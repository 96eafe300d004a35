/*
 * Base for item panels that load no resources and show one sprite entry at a time, scaling it to
 * one and the rest to zero.
 */
using UnityEngine;
using System.Collections;

public abstract class CLUIItem : CLUIBase {
	
	
	// item can't use resources
	protected override string resources()
	{
		return string.Empty;
	}
	
	
	// switch sprite
	// hide other
	public virtual void ShowSprite( string key_of_sprite, bool init = true )
	{
			// Every spritesTable entry must be a CLUIGroup, since the as-cast gives null otherwise
			// and the transform access throws; with init true the shown group is re-initialized
			// each call.
			IDictionaryEnumerator sprite = this.GetSpriteEnumerator();
			while( sprite.MoveNext() )
			{
				if( sprite.Key.Equals(key_of_sprite) )
				{
					(sprite.Value as CLUIGroup).transform.localScale= Vector3.one;
					if(init){
						(sprite.Value as CLUIGroup).Initialize();
					}
				}
				else
				{
					(sprite.Value as CLUIGroup).transform.localScale = Vector3.zero;
				}
			}
	}
	
	
	
	public void HideAllSprite()
	{
		IDictionaryEnumerator sprite = this.GetSpriteEnumerator();
		while( sprite.MoveNext() )
		{
			(sprite.Value as CLUIGroup).transform.localScale = Vector3.zero;
		}
	}
}
