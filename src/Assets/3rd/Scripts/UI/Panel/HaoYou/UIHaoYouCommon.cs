/*
 * Shared popup layout for one player's details. It declares the close, add, add-all, delete, mail,
 * visit and head buttons plus the name, level and camp widgets, and binds each button to a handler
 * by name. Subclasses hide the buttons they do not use after calling this Initialize, and close
 * destroys the popup's own object.
 */
using UnityEngine;

public class UIHaoYouCommon : CLUIPanel
{
	protected override string resources ()
	{
		return string.Empty;
	}
	
	protected override string sprites ()
	{
		return @"
		guanbi,		guanbi,		Button;
		add,		add,		Button;
		addall,		addall,		Button;
		delete,	    delete,		Button;
		mail,		mail,		Button;
		touimg,		touimg,		Button;
		visit,		visit,		Button;
		name, 		name,		Label;
		level,		level,		Label;
		di_2,	di_2,	Button;
		di,	di,	Button;
		zhenying,		zhenying,		Item;
		";
	}

	public override void Initialize ()
	{
		// Cleared before base.Initialize so the value is already in place while the base setup
		// runs.
		needAddBottom = false;
		base.Initialize ();
		InitLabel ();
		InitButton ();
	}

	void InitLabel()
	{

	}

	void InitButton()
	{
		GetSprite<UIButton> ("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton> ("add").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("add").methodToInvoke = "OnAdd";
		GetSprite<UIButton> ("addall").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("addall").methodToInvoke = "OnAddAll";
		GetSprite<UIButton> ("delete").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("delete").methodToInvoke = "OnDelete";
		GetSprite<UIButton> ("mail").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("mail").methodToInvoke = "OnSendMail";
		GetSprite<UIButton> ("visit").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("visit").methodToInvoke = "OnVisit";

		// The di background is sized to twice the screen's width and height, so it is larger than
		// the screen at any resolution.
		GetSprite<UIButton>("di").SetSize(Screen.width * 2, Screen.height * 2);
	}
	
	public void OnGuanBi()
	{
		GameObject.Destroy (gameObject);
	}
}
