/*
 * A CLUIGroup subclass that declares no child sprites and no resources; Initialize only runs the
 * base initialization.
 */
using UnityEngine;

public class UIHelperTextGroup : CLUIGroup
{
	public UIHelperTextGroup() :
		base()
	{
	}
    protected override string resources()
    {
        return string.Empty;
    }

    protected override string sprites()
    {
        return string.Empty;
    }

    // Use this for initialization
    public override void Initialize()
    {

        base.Initialize();
    }


}   
