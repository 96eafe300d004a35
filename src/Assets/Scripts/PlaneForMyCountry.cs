/*
 * Pans the camera by dragging on the ground. Each drag step raycasts the previous and current
 * pointer positions onto the Ground layer and moves lookPoint by the difference between the two
 * hits.
 */
using UnityEngine;

public class PlaneForMyCountry : MouseInvoke
{
	private MouseAnalyseForMyCountry mouseAnalyse;
	public CameraLookPointContral lookPoint;
	
	private Vector3 StartMousePosition;
	private readonly float invokeDis = 20.0f;
	
	void Awake ()
	{
		mouseAnalyse = GameObject.FindGameObjectWithTag("Main").GetComponent<MouseAnalyseForMyCountry>();	
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	public void ViewMove(Vector3 mousePosition)
	{
		//先变换到最后的坐标
		Ray ray = Camera.main.ScreenPointToRay (mouseAnalyse.LastPosition);
		RaycastHit hit;
		// Rays reach 1000 units and hit the Ground layer only; if either ray misses, this drag
		// step is dropped.
		if (!Physics.Raycast(ray,out hit,1000,1<<LayerMask.NameToLayer("Ground")))
		{
			//没有检测到碰撞
			return;
		}
		Vector3 pos1 = ray.GetPoint(hit.distance);
		ray = Camera.main.ScreenPointToRay (mousePosition);
		if (!Physics.Raycast(ray,out hit,1000,1<<LayerMask.NameToLayer("Ground")))
		{
			//没有检测到碰撞
			return;
		}
		Vector3 pos2 = ray.GetPoint(hit.distance);
		// Moving by pos1 - pos2 shifts the view against the pointer: a ground hit going from
		// (0,0,0) to (2,0,0) moves lookPoint by (-2,0,0).
		lookPoint.Move((pos1-pos2));
	}
	
	
	 
	
	protected override void MouseDown(Vector3 mousePosition)
	{
		StartMousePosition = mousePosition;
		
	}
		
	protected override void MouseDrag(Vector3 mousePosition)
    {
        	ViewMove(mousePosition);
    }
}
