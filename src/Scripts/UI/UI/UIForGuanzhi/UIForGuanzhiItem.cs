using UnityEngine;

/// <summary>
/// Declares the Open and Close groups that a rank row's frame item switches between, and
/// initializes both.
/// </summary>
public class UIForGuanzhikuangItem : CLUIItem {
    protected override string sprites() {
        return @"
		Close,	Close,	Group;
		Open,	Open,	Group;
		";
    }

    public override void Initialize() {
        base.Initialize();
        GetSprite<CLUIGroup>("Close").Initialize();
        GetSprite<CLUIGroup>("Open").Initialize();
    }
}
