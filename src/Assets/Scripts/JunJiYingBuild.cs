using UnityEngine;

public class JunJiYingBuild : BuildBaseForMyCountry
{
	
	protected override void Awake()
	{
		base.Awake();
	}
	
	// Use this for initialization
	protected override void Start ()
	{
		base.Start();
	}
	
	// Update is called once per frame
	protected override void Update ()
	{
		base.Update();

	}
	
	
	/// <summary>
	/// Tapping the building opens its panel through the main UI.
	/// </summary>
	protected override void MouseTap(Vector3 mousePosition)
	{
		base.MouseTap(mousePosition);//基类函数执行
		uiMain.OnJunJiYing();	
	}
	
}
