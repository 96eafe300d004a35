/*
 * A selection marker that copies its target's world position every frame; with no target set, it
 * stays where it is.
 */
using UnityEngine;

public class XuanZhongGroupForJiaoChang : CLUIGroup {
    private Transform target;

    public XuanZhongGroupForJiaoChang(){}
    protected override string sprites  (){
		return string.Empty;
	}
	protected override string resources() { return string.Empty; } 
	
	public override void Initialize() {
    }
    public void SetXuanZhongTarget(Transform _trans)
    {
        target = _trans;
    }
    void Update()
    {
        if (target != null)
        {
            this.transform.position = target.position;
        }
    }


    }
