/*
 * SpriteText label coloured from a named palette: ConvertColor maps normalColor to a fixed RGBA
 * value and applies it with SetColor on Awake, on Init and whenever NormalColor is assigned.
 * useSlideDown attaches a thin bar under the label, sized to the label's width.
 */
using UnityEngine;

public class CLUILabel : SpriteText {
	
	public enum Enum_NormalColor
	{
		/// <summary>
		/// OtherColor has no case in ConvertColor, so the label keeps whatever colour it already
		/// has.
		/// </summary>
		OtherColor,
		Green,
		Huang,
		Mi,
		Cheng,
		Hong,
		Lan,
		Zi,
		baise,
		Black,
		ShiHuang,
		ChunLv,
		ShiLv,
		ShenHong,
		Hui,
	}
	/// <summary>
	/// Setting this field directly changes nothing until Awake or Init runs; the NormalColor
	/// property applies the colour at once.
	/// </summary>
	public Enum_NormalColor normalColor;
	
	private GameObject _slideDown = null;
	
	/// <summary>
	/// Components use Unity's 0 to 1 scale; ShiHuang and ZiSe use the three-argument constructor,
	/// which sets alpha to 1.
	/// </summary>
	public readonly Color LvSe = new Color( 0.0157f, 0.8902f, 0.0352f,1 );
	public readonly Color HuangSe = new Color( 1,0.8745f,0.1686f,1 );
	public readonly Color MiSe = new Color( 0.8784f,0.7569f,0.5490f,1 );
	public readonly Color ChengSe = new Color( 1,0.6824f,0f,1 );
	public readonly Color HongSe = new Color( 0.9725f,0.0118f,0.0863f,1 );
	public readonly Color LanSe = new Color( 0.05823f,0.6705f,0.9882f,1 );
	public readonly Color ShiHuang = new Color( 1, 0.8784f, 0.1411f );
	public readonly Color ZiSe = new Color( 0.8236f, 0.1686f,0.9882f) ;
	public readonly Color baise = new Color( 1, 1, 1, 1);
	public readonly Color Black = new Color(0, 0, 0, 1);
	public readonly Color ChunLv = new Color(0, 1, 0, 1);
	public readonly Color ShiLv = new Color(0, 0.7529f, 0, 1);
	public readonly Color ShenHong = new Color(0.6431f, 0, 0, 1);
	public readonly Color HuiSe = new Color(0.5f, 0.5f, 0.5f, 1);
	
	
	
	public Enum_NormalColor NormalColor
	{
		get
		{
			return normalColor;
		}
		set
		{
			this.normalColor = value;			
			this.ConvertColor();			
		}
	}
	
	
	
	
	protected override void Awake()
	{
		base.Awake ();
		
		this.ConvertColor();
	}


	
	protected override void Init ()
	{
		base.Init ();
		
		this.ConvertColor();
	}


	
	public void useSlideDown()
	{
		if( this._slideDown == null )
		{
			this._slideDown = GUIUtils.LoadAndCloneUI( "UIPrefabs/slideDown" );
			
			// The bar spans the label's width, capped at 240: a 300-wide label gets 240, a
			// 120-wide one gets 120.
			float width = this.BottomRight.x-this.TopLeft.x;
            if (width >= 240)
            {
                width = 240;
            }
			
			this._slideDown.GetComponent<UIButton>().width = width;
			this._slideDown.GetComponent<UIButton>().height = 2;
			this._slideDown.transform.parent = transform;
			// Child of the label at its local origin, 2 units lower on z.
			this._slideDown.transform.localPosition = new Vector3(0,0,-2);
		}
		else
		{
			// A second call destroys the existing bar and recurses once to rebuild it at the
			// label's current width; the recursive call finds _slideDown null and builds.
			Destroy( this._slideDown );
			this._slideDown = null;
			this.useSlideDown();
		}
	}
	
	
	private void ConvertColor()
	{
		switch( this.normalColor )
		{
		case Enum_NormalColor.Cheng:
			SetColor( this.ChengSe );
			break;
		case Enum_NormalColor.Hong:
			SetColor( this.HongSe );
			break;
		case Enum_NormalColor.Huang:
			SetColor( this.HuangSe );
			break;
		case Enum_NormalColor.Lan:
			SetColor( this.LanSe );
			break;
			case Enum_NormalColor.ShiHuang:
			SetColor( this.ShiHuang );
			break;
			case Enum_NormalColor.Green:
			SetColor( this.LvSe);
			break;
			case Enum_NormalColor.Mi:
			SetColor( this.MiSe);
			break;
			case Enum_NormalColor.Zi:
			SetColor( this.ZiSe);
			break;
			case Enum_NormalColor.baise:
			SetColor( this.baise);
			break;
			case Enum_NormalColor.Black:
			SetColor( this.Black);
			break;
			case Enum_NormalColor.ChunLv:
			SetColor( this.ChunLv);
			break;
			case Enum_NormalColor.ShiLv:
			SetColor( this.ShiLv);
			break;
			case Enum_NormalColor.ShenHong:
			SetColor( this.ShenHong);
			break;
			case Enum_NormalColor.Hui:
			SetColor( this.HuiSe);
			break;
			
		default:
			break;
		}
		
	}
}
