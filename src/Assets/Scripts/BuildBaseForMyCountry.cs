using UnityEngine;

public class BuildBaseForMyCountry : MouseInvoke
{
	
	protected MainForMyCountry mainLogic;
	protected UIMainForMyCountry uiMain;
	/// <summary>
	/// Both lookups throw if no object carries the Main or UIMain tag. Subclasses that override
	/// Awake must call base, or these stay null.
	/// </summary>
	protected virtual void Awake()
	{
		mainLogic = GameObject.FindWithTag("Main").GetComponent<MainForMyCountry>();
		uiMain = GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>();
	}
	
	// Use this for initialization
	protected virtual void Start ()
	{
	}
	
	// Update is called once per frame
	protected virtual void Update ()
	{
	}
	
	 
	
}
