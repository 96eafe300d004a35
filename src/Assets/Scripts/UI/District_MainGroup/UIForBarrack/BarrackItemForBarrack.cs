/*
 * Sets up the barrack item. It parents and initializes the Normal and XunLian groups in turn. It
 * then has the Normal group send a GetCurStatus request, and that group's reply handler fills its
 * labels and buttons.
 */
using UnityEngine;
using Barrack;

public class BarrackItemForBarrack : CLUIItem
{
    protected override string sprites()
    {
        return "\n\t\tNormal,\t\tNormal,\t\tGroup;\n\t\tXunLian,\tXunLian,\tGroup;\n\t\t";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        InitGroup();
    }

    void InitGroup()
    {
        GetSprite<CLUIGroup>("Normal").SetParent(this);
        GetSprite<CLUIGroup>("Normal").Initialize();
        GetSprite<NormalGroupForBarrack>("Normal").SendMsg();

        GetSprite<CLUIGroup>("XunLian").SetParent(this);
        GetSprite<CLUIGroup>("XunLian").Initialize();

    }
}
