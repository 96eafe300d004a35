using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

// The newbie tutorial (NewbieLead scene) and the guide arrows (Leadmonitor).
public class NewbieTests
{
    // A player whose Start says newr_index 0, at tutorial step NewbieStep (0 from the start, 1 after the scripted fight).
    // The head picture is fetched from this machine.
    static Play EnterTutorial(int newbieStep)
    {
        Play play = new Play();
        JObject start = JObject.Parse(File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo/start360.json")));
        start["users"]["newr_index"] = 0;
        start["users"]["NewbieStep"] = newbieStep;
        // The port is filled in here directly, so the picture request goes to this Play's own
        // server.
        start["users"]["head"] = "http://127.0.0.1:" + play.Server.Port + "/head/newbie.png";
        play.Reply("sanguo/start360", start.ToString());
        play.Do("click kaishiyouxi");
        play.Do("click kaishiyouxi");
        return play;
    }

    static void Press(Play play, string button, int times)
    {
        for (int i = 0; i < times; i++)
            play.Do("click " + button);
    }

    // The dialogue advances; step 8 plays Lü Bu against Zhang Jiao in the Battle scene and the tutorial goes on at step 9.
    [Fact]
    public void ANewPlayersDialogueAdvancesToTheScriptedFightAndComesBackAtStepNine()
    {
        using Play play = EnterTutorial(0);
        Assert.Contains("== NewbieLead ==", play.Screen);
        Assert.StartsWith("东汉末年，天下大乱", play.Label("pangbai/pangbai_Label"));
        play.Do("click OnlyButton");
        Assert.StartsWith("然一日晌午", play.Label("pangbai/pangbai_Label"));
        play.Do("click OnlyButton");
        Assert.StartsWith("玩家：", play.Label("wanjia/wanjia_Label"));
        Assert.False(play.Shows("pangbai/pangbai_Label"));
        play.Do("click OnlyButton");
        Assert.StartsWith("吕布：", play.Label("lvbu/lvbu_Label"));
        play.Do("click OnlyButton");
        Assert.StartsWith("张角：", play.Label("zhangjiao/zhangjiao_Label"));
        // Four more presses finish the dialogue and open the Battle scene.
        Press(play, "OnlyButton", 4);

        Assert.Contains("== Battle ==", play.Screen);
        Assert.Equal("吕布", play.Label("VSZuo/xingming"));
        Assert.Equal("张角", play.Label("VSYou/xingming"));
        Assert.Equal("Lv.99", play.Label("VSYou/dengji"));
        Assert.Equal("140000", play.Label("3DLabelCamera/OWN_ARC"));
        // NewbieStep is already 1 when the fight opens. This is the value EnterTutorial(1) uses to
        // resume after the fight.
        Assert.Equal(1, GamePlayer.Instance.users.NewbieStep);

        // Sixty seconds is enough for the scripted fight to play out and return to NewbieLead.
        play.Do("wait 60");
        Assert.Contains("== NewbieLead ==", play.Screen);
        Assert.Equal("张角：贫道今日法力已尽，咱们青山不改，绿水长流，我去也！", play.Label("zhangjiao/zhangjiao_Label"));
        Assert.Equal(1, GamePlayer.Instance.lastEncounter.force.final);
        // The scripted fight never reaches /sanguo/battle. Only the client decides its result.
        Assert.Empty(play.Sent("/sanguo/battle"));
        play.NothingThrown();
    }

    // Step 16 leaves the screen to the city; the hotel shows the fixed recruit, and its second press goes on at step 17.
    // Step 18 points at the expedition button; pressing it enters the first instance and asks for the guide.
    [Fact]
    public void TheHotelStepShowsTheFixedRecruitAndTheLastStepEntersTheFirstInstance()
    {
        using Play play = EnterTutorial(1);
        Assert.StartsWith("张角：", play.Label("zhangjiao/zhangjiao_Label"));
        // Seven presses run the dialogue to the step that hands the screen to the city and hides
        // OnlyButton.
        Press(play, "OnlyButton", 7);
        Assert.False(play.Shows("UIForNewbieLead/OnlyButton"));
        Assert.False(play.Shows("meinv/meinv_Label"));

        play.Do("tap Hotel");
        Assert.True(play.Shows("UIForNewbieHotel/zhishijiantou/zhishijiantou"));
        // The recruit card stays hidden until the first hotel press.
        Assert.False(play.Shows("Wujiangka/Label/xingming"));
        play.Do("click UIForNewbieHotel/OnlyButton");
        Assert.Equal("曹仁", play.Label("Wujiangka/Label/xingming"));
        Assert.Equal("84", play.Label("Wujiangka/Label/gongji"));
        Assert.True(play.Shows("Wujiangka/zhenying/wei"));
        Assert.True(play.Shows("Wujiangka/WuJiangKaItem/2"));
        Assert.False(play.Shows("UIForNewbieHotel/zhishijiantou/zhishijiantou"));
        play.Do("click UIForNewbieHotel/OnlyButton");
        Assert.False(play.Shows("UIForNewbieHotel/OnlyButton"));
        Assert.StartsWith("妹子：你既然来到了这乱世", play.Label("meinv/meinv_Label"));

        play.Do("click OnlyButton");
        Assert.True(play.Shows("UIForNewbieLead/zhishijiantou/zhishijiantou"));
        Assert.Equal(-100, GameObject.Find("DownGroup/chuzheng").transform.localPosition.z);
        Assert.Equal(Vector3.zero, GameObject.Find("3DLabelForNewBie/3DLabelCamera/zhishijiantou").transform.localScale);

        play.Do("click DownGroup/chuzheng");
        Assert.Contains("== ChuZheng ==", play.Screen);
        Assert.Equal("黄巾之乱", play.Label("UIPanelForChuZheng1/Label_title"));
        // Entering the first instance sends exactly one battle request and one guide request, with
        // step 1.
        Assert.Equal(new[] { "cmd=singleClick&instID=1" }, play.Sent("/sanguo/battle"));
        Assert.Equal(new[] { "step=1" }, play.Sent("/sanguo/fishReference/jiajuben"));
        // The guide list keeps the server's order, with the campaign target first.
        Assert.Equal(new[] { "UIPanelForChuZheng1/guanqia_3", "UIForPuTong/jinru" }, GamePlayer.Instance.leadList.Select(f => f.target));
        play.NothingThrown();
    }

    // The arrow goes to the last visible target of the list; a step with flag takes over its button:
    // the press runs the button's own method and reports the step, and the new list moves the arrow on.
    [Fact]
    public void TheGuideArrowPointsAtItsTargetAndATakenOverButtonStillWorks()
    {
        using Play play = EnterTutorial(1);
        // These steps replay the previous test's path up to the first instance.
        Press(play, "OnlyButton", 7);
        play.Do("tap Hotel");
        Press(play, "UIForNewbieHotel/OnlyButton", 2);
        Press(play, "OnlyButton", 1);
        play.Do("click DownGroup/chuzheng");

        Assert.True(play.Shows("UIForJiantouLeadItem/JiantouDown"));
        Assert.False(play.Shows("UIForJiantouLeadItem/JiantouEmpty"));
        // Only the guide's target button is taken over. Its neighbour keeps its own UIForGuanQia
        // handler.
        Assert.IsType<Leadmonitor>(GameObject.Find("guanqia_3").GetComponent<UIButton>().scriptWithMethodToInvoke);
        Assert.IsType<UIForGuanQia>(GameObject.Find("guanqia2").GetComponent<UIButton>().scriptWithMethodToInvoke);

        play.Do("click guanqia_3");
        // The taken-over press still runs the button's own method, so the castle click is sent.
        Assert.Equal("cmd=castleClick&instID=3", play.Sent("/sanguo/battle").Last());
        Assert.True(play.Shows("UIForPuTong/jinru"));
        // Reporting the step sends changefish, and getfish then brings the list that moves the
        // arrow to jinru.
        Assert.Single(play.Sent("/sanguo/fishReference/changefish"));
        Assert.Single(play.Sent("/sanguo/fishReference/getfish"));
        Assert.Equal("UIForPuTong/jinru", GamePlayer.Instance.leadList[0].target);
        Assert.True(play.Shows("UIForJiantouLeadItem/JiantouUp"));
        // The arrow points at jinru, but the button keeps UIForPuTong as its handler.
        Assert.IsType<UIForPuTong>(GameObject.Find("UIForPuTong/jinru").GetComponent<UIButton>().scriptWithMethodToInvoke);

        play.Do("click UIForPuTong/guanbi");
        // Closing the panel hides jinru. After a second, with no visible target left, the arrow
        // shows JiantouEmpty.
        play.Do("wait 1");
        Assert.True(play.Shows("UIForJiantouLeadItem/JiantouEmpty"));
        play.NothingThrown();
    }

    // In the city the guide from Start takes over the expedition button; the campaign list still opens.
    [Fact]
    public void TheCityGuideTakesOverItsButtonAndAnEmptyListHidesTheArrow()
    {
        JObject start = JObject.Parse(File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo/start360.json")));
        // This is a single guide entry with flag 1 on the expedition button. The getfish override
        // below returns an empty list, which clears it after the press.
        start["fishList"] = JArray.Parse("[{\"id\":9,\"mid\":1,\"level\":1,\"LV\":1,\"pre_condition\":\"\",\"target\":\"DownGroup/chuzheng\",\"arrow\":1,\"flag\":1}]");
        using Play play = StartTests.EnterCity(("sanguo/start360", start.ToString()), ("sanguo/fishReference/getfish", "{\"flag\":1,\"fishList\":[]}"));
        Assert.True(play.Shows("UIForJiantouLeadItem/JiantouDown"));

        play.Do("click chuzheng");
        Assert.Equal("黄巾之乱", play.Label("UIForFuBen/Label_mingzi"));
        Assert.Single(play.Sent("/sanguo/fishReference/changefish"));
        Assert.Single(play.Sent("/sanguo/fishReference/getfish"));
        Assert.Empty(GamePlayer.Instance.leadList);
        Assert.True(play.Shows("UIForJiantouLeadItem/JiantouEmpty"));
        Assert.False(play.Shows("UIForJiantouLeadItem/JiantouDown"));
        play.NothingThrown();
    }
}
