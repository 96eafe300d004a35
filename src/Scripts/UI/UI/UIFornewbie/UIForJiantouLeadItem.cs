using UnityEngine;

/// <summary>
/// Guide arrow item with up, down, left and right groups plus JiantouEmpty. Leadmonitor shows one
/// of these by name, and JiantouEmpty stands for "no arrow". Initialize sets up all five groups.
/// </summary>
public class UIForJiantouLeadItem : CLUIItem{
    protected override string sprites() {
        return @"
		JiantouUp,		JiantouUp,		Group;
		JiantouDown,	JiantouDown,	Group;
		JiantouLeft,	JiantouLeft,	Group;
		JiantouRight,	JiantouRight,	Group;
		JiantouEmpty,	JiantouEmpty,	Group;
		";
    }
    public override void Initialize() {
        base.Initialize();
        GetSprite<CLUIGroup>("JiantouUp").Initialize();
        GetSprite<CLUIGroup>("JiantouDown").Initialize();
        GetSprite<CLUIGroup>("JiantouLeft").Initialize();
        GetSprite<CLUIGroup>("JiantouRight").Initialize();
        GetSprite<CLUIGroup>("JiantouEmpty").Initialize();
    }
	
}
