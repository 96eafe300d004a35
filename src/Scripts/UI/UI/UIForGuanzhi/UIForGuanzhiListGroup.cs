/*
 * One rank row in the career-path list. It shows the rank's name and description, and it marks the
 * rank as reached or not by showing either the Open or the Close group of its frame item.
 */
using UnityEngine;

public class UIForGuanzhiListGroup : CLUIGroup {
    protected override string sprites() {
        return @"
		GuanzhikuangItem,					GuanzhikuangItem,					Item;
		Label_Guanzhimingcheng,				Label_Guanzhimingcheng,				Label;
		Label_Guanzhixiaoguo,				Label_Guanzhixiaoguo,				Label;
		";
    }

    protected override string resources() {
        return @"
		";
    }

    public override void Initialize() {
        base.Initialize();
        InitItem();
    }

    void InitItem() {
        GetSprite<CLUIItem>("GuanzhikuangItem").SetParent(this);
        GetSprite<CLUIItem>("GuanzhikuangItem").Initialize();
        // All frame groups start hidden, so a row shows nothing until Create picks one.
        GetSprite<CLUIItem>("GuanzhikuangItem").HideAllSprite();
    }

    /// <summary>
    /// ID is the player's current rank id, taken from the reply's NowID.
    /// </summary>
    public void Create(int ID,NetGuanzhi.list netAnaysis)
    {
        GetSprite<SpriteText>("Label_Guanzhimingcheng").Text = netAnaysis.name;
        GetSprite<SpriteText>("Label_Guanzhixiaoguo").Text = netAnaysis.descr;
        // Ranks whose id is at most the current id count as reached. With a current id of 3,
        // entries 1 to 3 show Open and entry 4 shows Close.
        if (netAnaysis.id <= ID)
        {
            GetSprite<CLUIItem>("GuanzhikuangItem").ShowSprite("Open", true);
        }
        else
        {
            GetSprite<CLUIItem>("GuanzhikuangItem").ShowSprite("Close", true);
        }
    }
}
