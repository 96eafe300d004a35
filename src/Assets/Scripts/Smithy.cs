using UnityEngine;

public class Smithy : BuildBaseForMyCountry
{ 
	
	/// <summary>
	/// Skips base.Awake, so mainLogic and uiMain are never assigned.
	/// </summary>
	protected override void Awake()
	{
				
	}
	
	// Use this for initialization
	protected override void Start ()
	{
	}
	
	// Update is called once per frame
	protected override void Update ()
	{
	
	}
	
	
	protected override void MouseTap(Vector3 mousePosition)
	{
		base.MouseTap(mousePosition);
	}
	
}
