/*
 * Static entry points for encounters: the two start methods send a request through the GameLogic
 * component on the object tagged Main, and Playback loads the Battle scene through SencesContral.
 */
using UnityEngine;
using NetEncounter;

public class EncounterContral
{
    /// <summary>
    /// 开始单人试炼
    /// </summary>
    /// <param name="_query"></param>
    /// <param name="_gID"></param>
    public static void StartSingleBattle(string _query, string _gID)
    {
        GameObject.FindWithTag("Main").GetComponent<GameLogic>().SendMsg(new StartSingleBattle(_query, _gID));
    }

    /// <summary>
    /// 进入战斗场景
    /// </summary>
    public static void Playback()
    {
        SencesContral.Instance.LoadSence("Battle", null, true);
    }

    /// <summary>
    /// 开始玩家始祖战
    /// </summary>
    public static void StartHeroBattle()
    {
        GameObject.FindWithTag("Main").GetComponent<GameLogic>().SendMsg(new StartHeroBattle());
    }
}
