/*
 * Builds the friend-screen lists. ListForHaoYou turns friend or candidate records into UIHaoYouKa
 * cards, four by two per container. ListForHaoYouMsg turns friend requests into HaoYouRecv rows or
 * shows a single search row. Every setter clears the list first, then loads, initializes and adds
 * one card per record, keyed by a prefix plus the record's index.
 */
using UnityEngine;
using System.Collections;
using NetHaoYou;

public class ItemForHaoYou : CLUIItem
{
    protected override string sprites()
    {
        return
        @"
		itemBaiShengRen,	itemBaiShengRen,	Group;
		itemHaoYou,			itemHaoYou,			Group;
		itemQingLai,		itemQingLai,		Group;
		itemZhaoMu,			itemZhaoMu,			Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
    }
}

public class ListForHaoYou : CLUIList
{
    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        return
        @"
		haoyou,	UIPrefabs/UIForHaoYou/UIHaoYouKa,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        xCountForEachContainer = 4;
        yCountForEachContainer = 2;
    }

    /// <summary>
    /// Elements must be Data_FriendUser, or the cast throws; each card is initialized and added
    /// before SetHaoYou fills it with mode 0.
    /// </summary>
    public void SetList(System.Collections.ArrayList netAnalysis)
    {
        ClearList();

        for (int index = 0; index < netAnalysis.Count; index++)
        {
            Load("haoyou", "haoyou" + index);
            GetSprite<CLUIGroup>("haoyou" + index).Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haoyou" + index));
            GetSprite<UIHaoYouKa>("haoyou" + index).SetHaoYou((NetHaoYou.Data_FriendUser)netAnalysis[index], 0);
        }
    }

    /// <summary>
    /// This overload and the next differ from SetList only in their source array and in passing 1
    /// to SetHaoYou.
    /// </summary>
    public void SetAddList(FriendAddView netAnalysis)
    {
        ClearList();

        for (int index = 0; index < netAnalysis.users.Length; index++)
        {
            Load("haoyou", "haoyou" + index);
            GetSprite<CLUIGroup>("haoyou" + index).Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haoyou" + index));
            GetSprite<UIHaoYouKa>("haoyou" + index).SetHaoYou(netAnalysis.users[index], 1);
        }
    }

    public void SetAddList(FriendAddViewRefresh netAnalysis)
    {
        ClearList();

        for (int index = 0; index < netAnalysis.users.Length; index++)
        {
            Load("haoyou", "haoyou" + index);
            GetSprite<CLUIGroup>("haoyou" + index).Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haoyou" + index));
            GetSprite<UIHaoYouKa>("haoyou" + index).SetHaoYou(netAnalysis.users[index], 1);
        }
    }
}

public class ListForHaoYouMsg : CLUIList
{
    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        return
        @"
		recvmsg,UIPrefabs/UIForHaoYou/HaoYouReceive,Group;
		findmsg,UIPrefabs/UIForHaoYou/HaoYouSearch,Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        xCountForEachContainer = 1;
        yCountForEachContainer = 5;
    }

    public void SetReqList(System.Collections.ArrayList netAnalysis)
    {
        ClearList();

        for (int index = 0; index < netAnalysis.Count; index++)
        {
            Load("recvmsg", "recvmsg" + index);
            GetSprite<CLUIGroup>("recvmsg" + index).Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("recvmsg" + index));
            // Each element must be Data_FriendReq, or the cast throws.
            GetSprite<HaoYouRecv>("recvmsg" + index).SetRecvMsg((Data_FriendReq)netAnalysis[index]);
        }
    }

    /// <summary>
    /// Switches the layout to one cell per container and leaves it that way; SetReqList does not
    /// restore one by five, and only Initialize sets it back.
    /// </summary>
    public void SetSearchList()
    {
        ClearList();

        xCountForEachContainer = 1;
        yCountForEachContainer = 1;

        Load("findmsg", "findmsg");
        GetSprite<CLUIGroup>("findmsg").Initialize();
        PutGroupToList(GetSprite<CLUIGroup>("findmsg"));
    }
}
