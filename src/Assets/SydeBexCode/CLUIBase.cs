/*
 * Abstract base for panels that build two lookup tables from text supplied by subclasses:
 * spritesTable maps keys to components on child objects, resourcesTable maps keys to prefab paths
 * and types. Initialize must run first; it finds the GameLogic on the object tagged Main and
 * parses both texts. Load clones a resource prefab under this panel, stores one of its components
 * in spritesTable, and sends SetParent to the clone so a child CLUIBase records this panel as
 * uiParent. RegisterPanle keeps one current child panel at a time.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public abstract class CLUIBase : MonoBehaviour {

	protected GameLogic gamelogic;
	
	private CLUIBase _uiParent = null;
	private CLUIBase _curChildPanel = null;
	
	protected Hashtable spritesTable;				
	protected Hashtable resourcesTable;
    private static Dictionary<string, int> cm;

	// only for item to show
	// post format:	key,name,spriteType
	protected abstract string sprites();
	
	// only for item to use
	// post format:	key,path,spriteType
	protected abstract string resources();
	
	
	
	public CLUIBase uiParent
	{
		get
		{
			return this._uiParent;
		}
	}
	
	
	public CLUIBase curChildPanel
	{
		get
		{
			return this._curChildPanel;
		}
	}

	
	/// Initialize
	// virtual
	public virtual void Initialize()
	{
		this.gamelogic = GameObject.FindWithTag("Main").GetComponent<GameLogic>();
		
		this.SetSprites();
		this.SetResources();
	}
	
	
	
	public bool ContainsSprite( string key_of_sprite )
	{
		// Returns false for a missing key or for an entry equal to null; a destroyed Unity object
		// compares equal to null through Unity's Equals override, so it counts as absent.
		if( !spritesTable.ContainsKey (key_of_sprite) || spritesTable[key_of_sprite].Equals(null) )
		{
			return false;
		}
		return true;
	}

	
	public T GetSprite<T>( string key_of_sprite )
	{
		// Casts the stored entry to T; a missing key yields null, and a component of another type
		// throws InvalidCastException.
		return (T)spritesTable[key_of_sprite];
	}

	public Component GetSprite( string key_of_sprite )
	{
		return (Component)spritesTable[key_of_sprite];
	}
	
	
	/// wrape function
/// <summary>
/// Load the specified key_of_source and key_of_newsprite.
/// </summary>
/// <returns>
/// The load.
/// </returns>
/// <param name='key_of_source'>
/// Key_of_source(0:key 1:path 2:type).
/// </param>
/// <param name='key_of_newsprite'>
/// Key_of_newsprite, the new sprite name.
/// </param>
public bool Load( string key_of_source )
    {
        // Uses one key both to find the resource and to store the new sprite.
        return this.Load(key_of_source, key_of_source);
    }
	public bool Load( string key_of_source, string key_of_newsprite )
	{
		// Clones only when the key is free or its object has been destroyed; when a live sprite is
		// stored it returns false, so repeated calls do not duplicate.
		if( !spritesTable.ContainsKey(key_of_newsprite) || spritesTable[key_of_newsprite].Equals(null) )
		{
			this.LoadResource( key_of_source, key_of_newsprite );
			return true;
		}
		return false;
	}
	
public bool Load<T>( string key_of_source ) where T:MonoBehaviour
	{
		return this.Load<T>( key_of_source, key_of_source );
	}	
 /// <summary>
 /// Like Load, but stores the T script from the clone, adding one when the prefab lacks it, in
 /// place of the component chosen by the resource type.
 /// </summary>
 public bool Load<T>( string key_of_source, string key_of_newsprite ) where T:MonoBehaviour
	{
		if( !spritesTable.ContainsKey(key_of_newsprite) || spritesTable[key_of_newsprite].Equals(null) )
		{
			this.LoadResource<T>( key_of_source, key_of_newsprite );
			return true;
		}
		return false;
	}

	
	
	public void SetParent( CLUIBase _parent )
	{
		this._uiParent = _parent;
	}
	
	
	
	public void RegisterPanle( CLUIBase childPanel )
	{
		// The previous child panel's GameObject is destroyed before the new one takes its place.
		if( this._curChildPanel != null)
		{
			Destroy( this.curChildPanel.gameObject );
		}
		
		this._curChildPanel = childPanel;		
		// Places the child at the UIParent object's x and y and 10 units below this panel's z.
		this._curChildPanel.transform.position = new Vector3( GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z-10 );
	}
	
	protected IDictionaryEnumerator GetSpriteEnumerator()
	{
		return this.spritesTable.GetEnumerator();
	}
	
	
	/// local function
	//
	private void SetSprites()
	{
		this.spritesTable = new Hashtable();
			
		// Entries split on semicolon or newline and fields on comma, tab or space; only entries
		// with exactly 3 fields are kept, so "title,Top/Title,Label" stores the SpriteText of
		// child Top/Title under key title.
		string[] strArray = sprites().Split( new char[]{';','\n'}, StringSplitOptions.RemoveEmptyEntries);
		foreach( string itemString in strArray )
		{
			string[] strArray2 = itemString.Split(new char[]{ ',','\t',' '}, StringSplitOptions.RemoveEmptyEntries );
			if( strArray2.Length == 3 )
			{
				// A duplicate key makes Hashtable.Add throw, and a path transform.Find cannot
				// resolve gives null, so reading gameObject throws.
				this.spritesTable.Add( strArray2[0], this.ConvertSprite( transform.Find(strArray2[1]).gameObject, strArray2[2] ) );
			}
		}
	}
	
	// post string format
	// key name spriteType 
	private object ConvertSprite( GameObject spriteObject, string spriteType )
	{
		// Type names match case-sensitively; Panel, List, Group and Item all store the object's
		// CLUIBase, and an unknown type stores null.
		switch( spriteType )
		{
		case "Panel":
			return spriteObject.GetComponent<CLUIBase>();
		
		case "List":
			return spriteObject.GetComponent<CLUIBase>();
		
		case "Group":
			return spriteObject.GetComponent<CLUIBase>();
		
		case "Button":
			return spriteObject.GetComponent<UIButton>();
		
		case "Label":
			return spriteObject.GetComponent<SpriteText>();
		
		case "ProgressBar":
			return spriteObject.GetComponent<UIProgressBar>();
		
		case "Item":
			return spriteObject.GetComponent<CLUIBase>();
		
		case "Container":
			return spriteObject.GetComponent<UIListItemContainer>();
			
		default:
			break;
		}
		return null;
	}
	
	
	private void SetResources()
	{
		this.resourcesTable = new Hashtable();
			
		string[] strArray = resources().Split( new char[]{ ';','\n' }, StringSplitOptions.RemoveEmptyEntries );
		foreach( string itemString in strArray )
		{
			string[] strArray2 = itemString.Split( new char[]{ ',','\t',' ' }, StringSplitOptions.RemoveEmptyEntries );
			if( strArray2.Length == 3 )
			{
				// Fields are key, prefab path and type; the type is later passed to ConvertSprite
				// for the cloned object.
				ResourceStruct rs = new ResourceStruct( strArray2[0], strArray2[1], strArray2[2] );
				this.resourcesTable.Add( rs.key, rs );
			}
		}
	}
	
	

	
	
	protected class ResourceStruct
	{
		private string _key;
		private string _sourcePath;
		private string _sourceType;
		
		
		public ResourceStruct( string k, string p, string t )
		{
			this._key = k;
			this._sourcePath = p;
			this._sourceType = t;
		}
		
		public string key
		{
			get
			{
				return this._key;
			}
		}
		
		public string sourcePath
		{
			get
			{
				return this._sourcePath;
			}
		}
		
		public string sourceType
		{
			get
			{
				return this._sourceType;
			}
		}
	}


	
	// use SendMessage()
	//
    void LoadResource(string key, string key_of_newsprite)
    {
        GameObject newObject = GUIUtils.LoadAndCloneUI(((ResourceStruct)resourcesTable[key]).sourcePath, transform);

        // Overwrites rather than adds, since Load also calls this when the stored entry has been
        // destroyed.
        if (spritesTable.ContainsKey(key_of_newsprite))
        {
            spritesTable[key_of_newsprite] = ConvertSprite(newObject, ((ResourceStruct)resourcesTable[key]).sourceType);
        }

        else
        {
            spritesTable.Add(key_of_newsprite, ConvertSprite(newObject, ((ResourceStruct)resourcesTable[key]).sourceType));
        }

        // SendMessage calls SetParent on each script on the clone's root that defines it;
        // DontRequireReceiver keeps it silent when none does.
        newObject.SendMessage("SetParent", this, SendMessageOptions.DontRequireReceiver);

    }

    void LoadResource<T>(string key, string key_of_newsprite) where T: MonoBehaviour
	{
		// load and get the sprite gameobject
		GameObject newObject = GUIUtils.LoadAndCloneUI( ((ResourceStruct)resourcesTable[key]).sourcePath, transform );
		
		T script = newObject.GetComponent<T>();
		if( script == null )
		{
			script = newObject.AddComponent<T>();
		}

		if( spritesTable.ContainsKey(key_of_newsprite) )
		{
			spritesTable[key_of_newsprite] = script;
		}
		else
		{
			spritesTable.Add( key_of_newsprite, script );
		}
		
		newObject.SendMessage( "SetParent", this, SendMessageOptions.DontRequireReceiver );
	}
	
}
