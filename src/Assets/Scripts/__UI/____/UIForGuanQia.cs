/*
 * A stage entry that initializes itself in Awake. GetGuanQia requests stage data for id and
 * records id as the current stage. A reply with flag 1 opens UIForPuTong in the parent with that
 * data, and any other flag does nothing.
 */
using UnityEngine;

public class UIForGuanQia : CLUIGroup
{
    public int id;
    protected override string resources()
    {
        string aString =
        @"
		";
        return aString;
    }

    protected override string sprites()
    {
        return string.Empty;
    }

    void Awake()
    {
        Initialize();
    }
    public void GetGuanQia()
    {
        gamelogic.SendMsg(new ChuZheng.GetGuanQia(this, id));
        // This is recorded right after sending, before any reply, so it is set even if the request
        // later fails.
        GamePlayer.Instance.nowInst = id;
    }

    public void RecvGetGuanQia(ChuZheng.GetGuanQia netAnalysis)
    {
        if (

            netAnalysis.flag == 1
            

            )
        {
            // info is assigned before Initialize is called on the loaded UIForPuTong.
            uiParent.Load("UIForPuTong");
            uiParent.GetSprite<UIForPuTong>("UIForPuTong").info = netAnalysis;
            uiParent.GetSprite<UIForPuTong>("UIForPuTong").Initialize();
        }
        else
        {

        }
    }
}
