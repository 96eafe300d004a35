/*
 * Drives the game through a Play session to check the campaign. It covers the instance list, an
 * instance's stage map, a stage card, normal and elite fights, the card draw after a fight,
 * replays, and the parser that reads a fight script. Most tests start from StartTests.EnterCity
 * and step through clicks and waits with play.Do. They then compare labels, the request bodies
 * recorded for a server path, and fields of GamePlayer.Instance. A test overrides a reply either
 * by passing (path, json) pairs at entry or by calling play.Reply before the click that needs it;
 * some tests build the override by editing a file under GameServer.DefaultRepliesDir. Every test
 * that uses a Play ends with play.NothingThrown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Campaign, elite instances, the Battle scene and replays.
public class CampaignTests
{
    // Into the city, the campaign list, the first instance's map.
    static Play EnterInstance(params (string path, string json)[] own)
    {
        // The overrides go straight to EnterCity, so they are in place before the city makes its
        // first request.
        Play play = StartTests.EnterCity(own);
        play.Do("click chuzheng");
        // tubiaokuang_pt can only be clicked once chuzheng has opened the list. It lands on
        // instance 1, as the map test's singleClick&instID=1 shows.
        play.Do("click tubiaokuang_pt");
        return play;
    }

    // A stage's card, a general picked for it, and the fight played out back to the instance's map.
    static Play FightStageTwo(params (string path, string json)[] own)
    {
        Play play = EnterInstance(own);
        // guanqia2 opens stage two's card, jinru moves on to picking a general, and
        // ButtonItem/chuzheng starts the fight.
        play.Do("click guanqia2");
        play.Do("click jinru");
        play.Do("click ButtonItem/chuzheng");
        // 40 is the same wait after which AFightPlaysItsRounds finds the fight over and the screen
        // back on the map.
        play.Do("wait 40");
        return play;
    }

    [Fact]
    public void TheCampaignListShowsThreeInstancesAPageAndWhichAreOpen()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click chuzheng");

        Assert.Equal("黄巾之乱", play.Label("UIForFuBen/Label_mingzi"));
        // The #n suffix tells apart labels that share a name. The second entry shows its progress
        // and the fourth is locked, with its icon disabled.
        Assert.Equal("已完成：40%", play.Label("UIForFuBen/Label_wancheng#2"));
        Assert.Equal("未开启", play.Label("UIForFuBen/Label_wancheng#4"));
        Assert.Contains("UIForFuBen/tubiaokuang_pt#4 (disabled)", play.Screen);
        // A page count of "/2" with next showing means the list runs past its first page.
        Assert.Equal("/2", play.Label("UIForChuZheng/Label_PageNum"));
        Assert.True(play.Shows("UIForChuZheng/next"));

        // jingying sends subClick kind=1, after the kind=0 sent when the list opened. It also
        // swaps the tubiaokuang_pt icons for tubiaokuang_jy.
        play.Do("click jingying");
        Assert.Equal(new[] { "cmd=subClick&kind=0", "cmd=subClick&kind=1" }, play.Sent("/sanguo/battle"));
        Assert.True(play.Shows("UIForFuBen/tubiaokuang_jy"));
        Assert.False(play.Shows("UIForFuBen/tubiaokuang_pt"));
        play.NothingThrown();
    }

    [Fact]
    public void AnInstanceMapShowsItsStagesTheCurrentOneAndTheStarsGathered()
    {
        using Play play = EnterInstance();

        Assert.Contains("== ChuZheng ==", play.Screen);
        Assert.Equal("黄巾之乱", play.Label("UIPanelForChuZheng1/Label_title"));
        // The map shows stars gathered over stars possible in the instance: 5 of 9 with the
        // default reply.
        Assert.Equal("5/9", play.Label("UIPanelForChuZheng1/Label_xingshu"));
        Assert.Equal("8", play.Label("UIPanelForChuZheng1/Label_junling"));
        // Only three stage objects exist. The third uses the underscore spelling, and stage four
        // is absent in both spellings, with no star4 either.
        Assert.True(play.Shows("guanqia1") && play.Shows("guanqia2") && play.Shows("guanqia_3"));
        Assert.False(play.Shows("guanqia_1") || play.Shows("guanqia4") || play.Shows("guanqia_4") || play.Shows("star4"));
        // The zhishijiantou arrow hangs under guanqia_3, not guanqia2.
        Assert.NotNull(GameObject.Find("guanqia_3/zhishijiantou"));
        Assert.Null(GameObject.Find("guanqia2/zhishijiantou"));
        Assert.True(play.Shows("UIPanelForChuZheng1/next"));
        // pre is hidden on the first instance.
        Assert.False(play.Shows("UIPanelForChuZheng1/pre"));
        // Entering an instance sets nowRealInst. Clicking a stage sets nowInst instead.
        Assert.Equal(1, GamePlayer.Instance.nowRealInst);
        Assert.Equal(new[] { "cmd=subClick&kind=0", "cmd=singleClick&instID=1" }, play.Sent("/sanguo/battle"));
        play.NothingThrown();
    }

    [Fact]
    public void NextInstanceSwapsTheMapAndBackReturnsToTheCity()
    {
        using Play play = EnterInstance();
        // The singleClick reply is swapped before next is clicked, so the new map is built from
        // instance 2's data. That data has preId 1, which the asserts below expect to show pre.
        play.Reply("sanguo/battle/singleClick", "{\"flag\":1,\"list\":[{\"star\":0,\"name\":\"虎牢\",\"branchName\":\"虎牢关\",\"bId\":21}],"
            + "\"gift\":0,\"totalStar\":3,\"curStar\":0,\"battleName\":\"讨伐董卓\",\"instID\":2,\"nextId\":0,\"preId\":1,\"bid\":21}");
        play.Do("click next");

        Assert.Equal("cmd=singleClick&instID=2", play.Sent("/sanguo/battle").Last());
        Assert.Equal("讨伐董卓", play.Label("UIPanelForChuZheng2/Label_title"));
        // After the swap the first map's panel no longer shows.
        Assert.False(play.Shows("UIPanelForChuZheng1/Label_title"));
        Assert.True(play.Shows("UIPanelForChuZheng2/pre"));
        Assert.Equal(2, GamePlayer.Instance.nowRealInst);

        play.Do("click fanhui");
        Assert.Contains("== MyCountry ==", play.Screen);
        play.NothingThrown();
    }

    [Fact]
    public void TheChestOpensOnlyWithEveryStar()
    {
        using Play play = EnterInstance();
        // With the default reply the stars are short (5/9), so the chest only shows a toast.
        play.Do("click baoxiang");
        Assert.Contains("toast   \"还没有达到满星哦，努力冲关吧！\"", play.Screen);
        Assert.DoesNotContain(play.Sent("/sanguo/battle"), b => b.StartsWith("cmd=getStarGift"));

        // This reply sets curStar equal to totalStar. The map is then left and re-entered so it is
        // rebuilt from that reply before the chest is tried again.
        play.Reply("sanguo/battle/singleClick", "{\"flag\":1,\"list\":[{\"star\":3,\"name\":\"颍川\",\"branchName\":\"颍川之战\",\"bId\":1}],"
            + "\"gift\":0,\"totalStar\":3,\"curStar\":3,\"battleName\":\"黄巾之乱\",\"instID\":1,\"nextId\":2,\"preId\":0,\"bid\":1}");
        play.Do("click fanhui");
        play.Do("click chuzheng");
        play.Do("click tubiaokuang_pt");
        play.Do("click baoxiang");

        Assert.Equal("cmd=getStarGift&instID=1", play.Sent("/sanguo/battle").Last());
        Assert.Contains("toast   \"获得元宝20\"", play.Screen);
        // Once the gift is taken, the baoxiang object gives way to baoxianged.
        Assert.False(play.Shows("UIPanelForChuZheng1/baoxiang"));
        Assert.True(play.Shows("UIPanelForChuZheng1/baoxianged"));
        play.NothingThrown();
    }

    [Fact]
    public void AStageCardShowsItsEnemyAndDrops()
    {
        using Play play = EnterInstance();
        play.Do("click guanqia2");

        // A stage click sends castleClick with the stage's number as instID.
        Assert.Equal("cmd=castleClick&instID=2", play.Sent("/sanguo/battle").Last());
        Assert.Equal(2, GamePlayer.Instance.nowInst);
        Assert.Equal("长社之战", play.Label("UIForPuTong/Label_mingcheng"));
        Assert.Equal("张宝", play.Label("UIForPuTong/Label_jiangling"));
        Assert.Equal("弓兵阵", play.Label("UIForPuTong/Label_zhenfa_val"));
        // Each drop reads "name *count". With two drops, the third drop label does not show.
        Assert.Equal("铁剑 *2", play.Label("UIForPuTong/Label_jiangpinming_0"));
        Assert.Equal("皮甲 *1", play.Label("UIForPuTong/Label_jiangpinming_1"));
        Assert.False(play.Shows("UIForPuTong/Label_jiangpinming_2"));
        // The star row is checked by disabled state: xing2 is disabled and xing3 is not.
        Assert.Contains("UIForPuTong/xing2 (disabled)", play.Screen);
        Assert.DoesNotContain("UIForPuTong/xing3 (disabled)", play.Screen);
        play.NothingThrown();
    }

    // The job through the game: pick a general, the fight's rounds play, the result is shown on the map.
    [Fact]
    public void AFightPlaysItsRoundsAndTheResultShowsOnTheMap()
    {
        using Play play = EnterInstance();
        play.Do("click guanqia2");
        play.Do("click jinru");
        play.Do("click ButtonItem/chuzheng");

        Assert.Contains("== Battle ==", play.Screen);
        // The query is JSON holding the user id, the chosen general's gid and order. gID is
        // repeated outside the query.
        Assert.Equal("cmd=startSingleBattle&query={\"entries\":{\"userid\":10001,\"gid\":1001},\"order\":1}&gID=1001",
            play.Sent("/sanguo/battle").Last());
        Assert.Equal("刘备", play.Label("VSZuo/xingming"));
        Assert.Equal("Lv.5", play.Label("VSYou/dengji"));
        // Before any round is played, the enemy's blood is full at 800/800.
        Assert.Equal("800/800", play.Label("xueliang_You/Label"));
        Assert.Equal("250", play.Label("3DLabelCamera/ENE_ARC"));

        // After wait 4 the first enemy is at 0 and the own general has dropped to 820 of 900. The
        // skill name shown comes from the round.
        play.Do("wait 4");
        Assert.Equal("0/800", play.Label("xueliang_You/Label"));
        Assert.Equal("820/900", play.Label("xueliang_Zuo/Label"));
        Assert.Equal("双股剑", play.Label("jineng_Zuo/JiNengMing"));

        // After another wait 4 the next enemy has come in, and the own general's blood carries
        // over at 800/900.
        play.Do("wait 4");
        Assert.Equal("张梁", play.Label("VSYou/xingming"));
        Assert.Equal("800/900", play.Label("xueliang_Zuo/Label"));
        Assert.Equal("240", play.Label("3DLabelCamera/OWN_ARC"));

        // Once the whole fight is over, the screen is back on ChuZheng with the settlement panel.
        play.Do("wait 40");
        Assert.Contains("== ChuZheng ==", play.Screen);
        Assert.Equal("60", play.Label("UIForZhanDouJieSuan/Label_1"));
        Assert.Equal("35", play.Label("UIForZhanDouJieSuan/Label_3"));
        Assert.Equal("主公人品爆发，意外获得10元宝", play.Label("UIForZhanDouJieSuan/Label_9"));
        Assert.True(play.Shows("UIForZhanDouJieSuan/choujiang"));
        // junling falls from 8 to 7, so the fight cost one.
        Assert.Equal("7", play.Label("UIPanelForChuZheng1/Label_junling"));
        // force.final 3 is the reply's "final":3, the same field the skip test edits.
        Assert.Equal(3, GamePlayer.Instance.lastEncounter.force.final);
        Assert.Equal(8565, GamePlayer.Instance.users.sol_num);
        // Returning to the map sends a fresh singleClick for instance 1.
        Assert.Equal("cmd=singleClick&instID=1", play.Sent("/sanguo/battle").Last());
        play.NothingThrown();
    }

    // Skipping ends the fight at once; with no final in the reply the last FINAL story is the result.
    [Fact]
    public void SkippingEndsTheFightWithTheLastFinal()
    {
        using Play play = EnterInstance();
        string reply = System.IO.File.ReadAllText(System.IO.Path.Combine(GameServer.DefaultRepliesDir, "sanguo/battle/startSingleBattle.json"));
        // Both the final field and the FINAL:3 story are rewritten. The only result left is then a
        // FINAL:-1 story, so the -1 asserted below can only come from the story.
        play.Reply("sanguo/battle/startSingleBattle", reply.Replace("\"final\":3", "\"final\":0").Replace("FINAL:3", "FINAL:-1"));
        play.Do("click guanqia2");
        play.Do("click jinru");
        play.Do("click ButtonItem/chuzheng");
        play.Do("click TiaoGuoZhanDou");

        Assert.Contains("== ChuZheng ==", play.Screen);
        Assert.Equal(-1, GamePlayer.Instance.lastEncounter.force.final);
        // With final -1 the settlement offers tuichu but not choujiang, unlike the final-3 fight
        // above.
        Assert.True(play.Shows("UIForZhanDouJieSuan/tuichu"));
        Assert.False(play.Shows("UIForZhanDouJieSuan/choujiang"));
        play.NothingThrown();
    }

    [Fact]
    public void ARefusedFightStaysOnTheCardWithTheReason()
    {
        using Play play = EnterInstance(("sanguo/battle/startSingleBattle", "{\"flag\":0,\"reason\":\"军令不足\"}"));
        play.Do("click guanqia2");
        play.Do("click jinru");
        play.Do("click ButtonItem/chuzheng");

        Assert.Contains("== ChuZheng ==", play.Screen);
        Assert.Contains("toast   \"军令不足\"", play.Screen);
        Assert.True(play.Shows("UIForPuTong/jinru"));
        play.NothingThrown();
    }

    [Fact]
    public void TheReplayPlaysTheSameFightAgain()
    {
        using Play play = FightStageTwo();
        // huifang plays the stored fight again. It shows the same enemy and ends on the same
        // settlement.
        play.Do("click huifang");
        Assert.Contains("== Battle ==", play.Screen);
        Assert.Equal("张宝", play.Label("VSYou/xingming"));

        play.Do("wait 40");
        Assert.Contains("== ChuZheng ==", play.Screen);
        Assert.Equal("60", play.Label("UIForZhanDouJieSuan/Label_1"));
        // Only one startSingleBattle was ever sent, so the replay made no new fight request.
        Assert.Single(play.Sent("/sanguo/battle"), b => b.StartsWith("cmd=startSingleBattle"));
        play.NothingThrown();
    }

    // Discards cost what needGold/needCoin ask in turn; the kept cards stay face down and one is drawn.
    [Fact]
    public void TheCardDrawDiscardsThenDrawsOne()
    {
        using Play play = FightStageTwo();
        play.Do("click choujiang");
        // kind=1 marks the draw after a normal stage. The elite fight's draw uses kind=2.
        Assert.Equal("cmd=getGiftClick&instID=2&kind=1", play.Sent("/sanguo/battle").Last());
        Assert.Equal("青釭剑 * 1", play.Label("UIForChouJiang/jiangpin_name1"));
        Assert.Equal("军令 * 2", play.Label("UIForChouJiang/jiangpin_name5"));

        play.Do("click qipai_2");
        play.Do("click qipai_4");
        // After two discards the cost labels read 1000 and 2.
        Assert.Equal("1000", play.Label("UIForChouJiang/Label_11"));
        Assert.Equal("2", play.Label("UIForChouJiang/Label_12"));
        // Restoring card 4 takes Label_12 back to 0, so that cost belonged to the second discard.
        play.Do("click huifu_4");
        Assert.Equal("0", play.Label("UIForChouJiang/Label_12"));

        play.Do("click kaishi");
        // After kaishi, the still-discarded card 2 has no face-down logo to pick.
        Assert.False(play.Shows("UIForChouJiang/jiangpin_logo2"));
        play.Do("click jiangpin_logo3");

        // delCard holds one entry per card, with 0 for a discard. Card 2 is 0, and card 4 reads 1
        // again after huifu_4. order is the face-down card picked, here 3.
        Assert.Equal("cmd=selCard&instID=2&kind=1&order=3&delCard=[1,0,1,1,1]", play.Sent("/sanguo/battle").Last());
        Assert.Equal("青釭剑 * 1", play.Label("UIForChouJiang/jiangpin_name2"));
        Assert.True(play.Shows("jiangpin_di3_1"));
        Assert.True(play.Shows("UIForChouJiang/xiayiguan"));
        Assert.Equal(127500, GamePlayer.Instance.users.coin_num);

        // xiayiguan moves on to stage 3: it sends castleClick instID=3 and opens that card.
        play.Do("click xiayiguan");
        Assert.Equal("cmd=castleClick&instID=3", play.Sent("/sanguo/battle").Last());
        Assert.True(play.Shows("UIForPuTong/jinru"));
        play.NothingThrown();
    }

    [Fact]
    public void TooLittleGoldKeepsTheCardAndARefusedDrawStartsOver()
    {
        using Play play = FightStageTwo(("sanguo/battle/getGiftClick", "{\"flag\":1,\"curCoin\":100,\"instId\":2,\"curGold\":1,"
            + "\"card\":[{\"quality\":1,\"count\":1,\"name\":\"a\",\"pic\":\"a\"},{\"quality\":1,\"count\":1,\"name\":\"b\",\"pic\":\"b\"},"
            + "{\"quality\":1,\"count\":1,\"name\":\"c\",\"pic\":\"c\"},{\"quality\":1,\"count\":1,\"name\":\"d\",\"pic\":\"d\"},"
            + "{\"quality\":1,\"count\":1,\"name\":\"e\",\"pic\":\"e\"}],\"needGold\":[0,2,5,10],\"needCoin\":[0,1000,2000,5000]}"),
            ("sanguo/battle/selCard", "{\"flag\":0,\"reason\":\"元宝不足\",\"curGold\":1}"));
        play.Do("click choujiang");
        play.Do("click qipai_1");
        play.Do("click qipai_2");
        // The second discard is refused with a toast, so huifu_1 shows for the first discard while
        // qipai_2 is still offered.
        Assert.Contains("toast   \"元宝不足！不能放弃此牌！\"", play.Screen);
        Assert.True(play.Shows("UIForChouJiang/huifu_1"));
        Assert.True(play.Shows("UIForChouJiang/qipai_2"));

        play.Do("click kaishi");
        play.Do("click jiangpin_logo2");
        // The refused selCard shows its reason as a toast and offers kaishi again, so the draw
        // starts over.
        Assert.Contains("toast   \"元宝不足\"", play.Screen);
        Assert.True(play.Shows("UIForChouJiang/kaishi"));
        // gold_num takes the refusal's curGold of 1.
        Assert.Equal(1, GamePlayer.Instance.users.gold_num);
        play.NothingThrown();
    }

    // A draw left open at the last logout comes up in the city after login, for the stage Start names.
    [Fact]
    public void ADrawLeftOpenComesUpAfterLogin()
    {
        Newtonsoft.Json.Linq.JObject start = Newtonsoft.Json.Linq.JObject.Parse(
            System.IO.File.ReadAllText(System.IO.Path.Combine(GameServer.DefaultRepliesDir, "sanguo/start360.json")));
        // These Start fields make the login find an open draw. The asserts tie branchId 2 to
        // instID=2 and battleType 1 to kind=1 in the request sent on entry.
        start["cardStatus"] = 1;
        start["battleType"] = 1;
        start["branchId"] = 2;
        using Play play = StartTests.EnterCity(("sanguo/start360", start.ToString()));

        // This getGiftClick is the only battle request sent, and it goes out before any click.
        Assert.Equal(new[] { "cmd=getGiftClick&instID=2&kind=1" }, play.Sent("/sanguo/battle"));
        Assert.Equal("青釭剑 * 1", play.Label("UIMainForMyCountry/UIForChouJiang/jiangpin_name1"));
        // cardStatus reads 0 once the draw has been asked for.
        Assert.Equal(0, GamePlayer.Instance.cardStatus);
        play.Do("click kaishi");
        play.Do("click jiangpin_logo5");
        // No card was discarded, so delCard is all ones.
        Assert.Equal("cmd=selCard&instID=2&kind=1&order=5&delCard=[1,1,1,1,1]", play.Sent("/sanguo/battle").Last());
        Assert.False(play.Shows("UIForChouJiang/chongwan"));
        play.NothingThrown();
    }

    [Fact]
    public void BuyingOrdersFromTheMapAsksTheGoldPrice()
    {
        using Play play = EnterInstance();
        play.Do("click jia");

        // jia sends consumeGold main kind=1, the same request as the HUD's lingpai in CityTests.
        // The price label reads 10.
        Assert.Equal(new[] { "cmd=main&kind=1" }, play.Sent("/sanguo/consumeGold"));
        Assert.Equal("10", play.Label("UIForMainRecource/Label_neirong/DIYLabelParent/DIYText#2"));
        Assert.Equal("军令?", play.Label("UIForMainRecource/Label_neirong_1/DIYLabelParent/DIYText#3"));
        play.NothingThrown();
    }

    [Fact]
    public void AnEliteCardBuysAnAttemptForGold()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click chuzheng");
        play.Do("click jingying");
        play.Do("click tubiaokuang_jy");

        // The elite icon sends heroClick, not castleClick. The card starts with 0 attempts left.
        Assert.Equal("cmd=heroClick&instID=1", play.Sent("/sanguo/battle").Last());
        Assert.Equal("虎牢关", play.Label("UIForJingYing/Label_mingzi"));
        Assert.Equal("剩余0次", play.Label("UIForJingYing/Label_cishu"));
        Assert.Equal("方天画戟*1", play.Label("UIForJingYing/Label_diaoluo"));
        Assert.Equal("步兵阵", play.Label("UIForJingYing/Label_zhenfa3"));
        Assert.False(play.Shows("UIForJingYing/touxiang4"));

        // zengjia asks to confirm a price of 20 gold, and queding sends heroTimesClick.
        play.Do("click zengjia");
        Assert.Equal("20", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#2"));
        play.Do("click queding");

        Assert.Equal("cmd=heroTimesClick&hero_id=1", play.Sent("/sanguo/battle").Last());
        Assert.Equal("剩余1次", play.Label("UIForJingYing/Label_cishu"));
        // Attempts go from 0 to 1 and the HUD gold reads 500. The confirm dialog closes.
        Assert.Equal("500", play.Label("LabelGroup/yuanbao"));
        Assert.False(play.Shows("UIForConfirm/queding"));
        play.NothingThrown();
    }

    [Fact]
    public void AnEliteFightEndsInTheCityWithItsResultAndDraw()
    {
        string ask = System.IO.File.ReadAllText(System.IO.Path.Combine(GameServer.DefaultRepliesDir, "sanguo/battle/getGiftClick.json"));
        using Play play = StartTests.EnterCity(("sanguo/battle/getGiftClick", ask.Replace("\"instId\":2", "\"instId\":1")));
        play.Do("click chuzheng");
        play.Do("click jingying");
        play.Do("click tubiaokuang_jy");
        play.Do("click UIForJingYing/chuzheng");
        Assert.Contains("== Battle ==", play.Screen);
        // The elite start query carries only order.
        Assert.Equal("cmd=startHeroBattle&query={\"order\":2}", play.Sent("/sanguo/battle").Last());
        Assert.Equal("吕布", play.Label("VSYou/xingming"));

        play.Do("wait 40");
        // Unlike a normal stage, the elite fight ends in MyCountry, and jingyingbenFight is clear
        // after it.
        Assert.Contains("== MyCountry ==", play.Screen);
        Assert.Equal("1胜1负", play.Label("UIForZhanDouJieSuan/Label_5"));
        Assert.Equal("30", play.Label("UIForZhanDouJieSuan/Label_4"));
        Assert.False(GamePlayer.Instance.jingyingbenFight);

        play.Do("click choujiang");
        play.Do("click kaishi");
        play.Do("click jiangpin_logo1");
        // kind=2 marks the elite draw. Nothing was discarded, so delCard is all ones.
        Assert.Equal("cmd=selCard&instID=1&kind=2&order=1&delCard=[1,1,1,1,1]", play.Sent("/sanguo/battle").Last());
        Assert.Contains("cmd=getGiftClick&instID=1&kind=2", play.Sent("/sanguo/battle"));
        Assert.Equal("铜钱 * 500", play.Label("UIForChouJiang/jiangpin_name1"));
        play.NothingThrown();
    }

    [Fact]
    public void ARefusedEliteFightStaysOnTheCard()
    {
        using Play play = StartTests.EnterCity(("sanguo/battle/startHeroBattle", "{\"flag\":0,\"reason\":\"今日挑战次数已用完\"}"));
        play.Do("click chuzheng");
        play.Do("click jingying");
        play.Do("click tubiaokuang_jy");
        play.Do("click UIForJingYing/chuzheng");

        // The refusal keeps the city screen and the elite card's chuzheng button, with the reason
        // shown as a toast.
        Assert.Contains("== MyCountry ==", play.Screen);
        Assert.Contains("toast   \"今日挑战次数已用完\"", play.Screen);
        Assert.True(play.Shows("UIForJingYing/chuzheng"));
        play.NothingThrown();
    }

    /// <summary>
    /// Builds one general's JSON for a replay string. head fills both name and the WuJiang/ path,
    /// every troop count and bonus is 0, and listInit holds one skill entry.
    /// </summary>
    static string General(string name, string head, int blood, int level, string lineup)
    {
        return "{\"type\":1,\"name\":\"" + head + "\",\"general_head\":\"WuJiang/" + head + "\",\"officer_name\":\"\",\"general_name\":\"" + name
            + "\",\"general_blood\":" + blood + ",\"general_level\":" + level + ",\"archers_num\":0,\"sowar_num\":0,\"infantry_num\":0,\"special_num\":0,"
            + "\"addFriend\":0,\"addTower\":0,\"addWall\":0,\"gender\":0,\"country_id\":2,\"lineup\":\"" + lineup + "\",\"listInit\":[\"龙胆#longdan#七进七出\"]}";
    }

    // A logged arena fight is read from the replay string (own_gen/ene_gen) and played: a won round brings the next enemy,
    // a lost one the next own general; then the arena's result comes up in the city.
    [Fact]
    public void ALoggedArenaFightReplaysRoundByRound()
    {
        // There are three juben strings. In the first, own kills the first enemy (FINAL:2). In the
        // second, the second enemy kills own's first (FINAL:-1). In the third, own's second kills
        // the second enemy (FINAL:3).
        string replay = "\"own_gen\":[" + General("赵云", "zhaoyun", 1500, 32, "骑兵阵") + "," + General("黄忠", "huangzhong", 1100, 20, "弓兵阵") + "],"
            + "\"ene_gen\":[" + General("曹仁", "caoren", 1300, 28, "步兵阵") + "," + General("许褚", "xuchu", 1400, 27, "步兵阵") + "],"
            + "\"juben\":[\"PK:OWN_GEN,SK,龙胆,1005,1,ENE_GEN,INJ,1300!END_PK:ENE_GEN,DEAD!FINAL:2!\","
            + "\"PK:ENE_GEN,SK,裸衣,1006,1,OWN_GEN,INJ,1500!END_PK:OWN_GEN,DEAD!FINAL:-1!\",\"PK:OWN_GEN,ATT,1,ENE_GEN,INJ,1400!END_PK:ENE_GEN,DEAD!FINAL:3!\"],"
            + "\"hiList\":[{\"xueliang\":1500,\"gbNum\":0,\"bbNum\":0,\"qbNum\":0,\"tzbNum\":0},{\"xueliang\":1400,\"gbNum\":0,\"bbNum\":0,\"qbNum\":0,\"tzbNum\":0}]";
        using Play play = StartTests.EnterCity(("sanguo/replay/main",
            Newtonsoft.Json.JsonConvert.SerializeObject(new { flag = 1, replay, rid = 9001, type = 3 })));
        play.Do("tap JunJiYingBuild");
        play.Do("click jingjichang");
        play.Do("click zhanbao");
        play.Do("click UIForJJCZhanbao/huifang");

        Assert.Equal(new[] { "cmd=main&rid=9001&type=3" }, play.Sent("/sanguo/replay"));
        Assert.Contains("== Battle ==", play.Screen);
        Assert.Equal(("赵云", "曹仁"), (play.Label("VSZuo/xingming"), play.Label("VSYou/xingming")));
        // count is 3, one per juben string, each ending in its own FINAL.
        Assert.Equal(3, GamePlayer.Instance.lastEncounter.count);
        play.Do("wait 2");
        // Round one's ENE_GEN,DEAD brings the second enemy against the same own general.
        Assert.Equal(("赵云", "许褚"), (play.Label("VSZuo/xingming"), play.Label("VSYou/xingming")));
        play.Do("wait 2");
        // Round two's OWN_GEN,DEAD brings own's second general, whose enemy shows 1400/1400.
        Assert.Equal(("黄忠", "许褚"), (play.Label("VSZuo/xingming"), play.Label("VSYou/xingming")));
        Assert.Equal("1400/1400", play.Label("xueliang_You/Label"));

        play.Do("wait 40");
        Assert.Contains("== MyCountry ==", play.Screen);
        // The final kept is the last story's 3.
        Assert.Equal(3, GamePlayer.Instance.lastEncounter.force.final);
        Assert.True(play.Shows("UIForJJCFight/huifang"));
        // The arena result panel shows the replay-ended text and hides the coin label.
        Assert.Equal("本场战役已回放结束!", play.Label("UIForJJCFight/huifang_label"));
        Assert.False(play.Shows("UIForJJCFight/coin_Label"));
        Assert.True(play.Shows("UIForJJCFight/Item/wansheng"));
        play.NothingThrown();
    }

    // The juben grammar: all strings joined, stories split on ! [ ], actions on ; and their fields on , and quotes.
    [Fact]
    public void AJubenIsReadIntoRoundsActionsAndResults()
    {
        Encounter.Encounter encounter = new Encounter.Encounter();
        // The first string ends on END_PK and the second opens with its "!", so stories cross
        // string edges. The first "PK" is quoted, which tests quote removal.
        encounter.AnalysisMsg(new[] { "[\"PK\":OWN_GEN,SK,烈火,1002,1,ENE_GEN,SK,铁布衫,8,300;ENE_GEN,CA,0,OWN_GEN,DGE,0!END_PK:ENE_GEN,DEAD;",
            "!BG_SF:OWN_GEN,0.5;OWN_GEN,鼓舞,2001!SF:OWN_FOT,JA,OWN_CAV,ENE_FOT,INJ,180,ENE_CAV,SK,盾,9,90.5!END_SF!FINAL:-2]",
            "[PK:OWN_GEN,ATT,0,ENE_GEN,BLK,10!FINAL:3]" });

        // Three strings give a count of 2. The first two form one bracketed fight ending FINAL:-2,
        // and the third is another ending FINAL:3.
        Assert.Equal(2, encounter.count);
        // The SF story is what sets hadSoldiers.
        Assert.True(encounter.hadSoldiers);
        Encounter.PK_Action first = encounter.story_PKList[0].pkActionList[0];
        // The 1 after effectID 1002 is read as isCRI true.
        Assert.Equal(("OWN_GEN", "SK", "烈火", "1002", true), (first.attObj, first.attAction, first.attSKAction.skName, first.attSKAction.effectID, first.isCRI));
        // The defender's own SK gives effect 8, and INJ-less damage 300 comes after it.
        Assert.Equal(("ENE_GEN", "SK", "8", 300), (first.defObj, first.defAction, first.defSKAction.effectID, first.damageNum));
        Assert.Equal("CA", encounter.story_PKList[0].pkActionList[1].attAction);
        Assert.Equal(("ENE_GEN", "DEAD"), (encounter.story_EndPKList[0].failObj, encounter.story_EndPKList[0].failAction));
        Encounter.SF_Action sf = encounter.story_SFList[0].sfActionList[0];
        // JA names the unit that joins the attack, here OWN_CAV.
        Assert.Equal("OWN_CAV", sf.attJAAction.joinObj);
        Assert.Equal(new[] { "ENE_FOT", "ENE_CAV" }, sf.defObjList);
        // Every defender gets its own damage: ENE_FOT 180, and ENE_CAV's 90.5 stored as 90.
        Assert.Equal(new[] { 180, 90 }, sf.damageNumList);
        // Defender skills line up with defObjList. ENE_FOT has none, so the shield skill sits at
        // index 1.
        Assert.Equal("盾", sf.defSKActionList[1].skName);
        Assert.Equal(new[] { -2, 3 }, encounter.story_FinalList.Select(f => f.finalLevel));
    }
}
