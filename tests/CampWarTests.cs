/*
 * Exercises the camp war and exploring panels through Play, each test opened by Open, which
 * forwards per-path reply overrides to StartTests.EnterCity before tapping the building and
 * clicking a button. Assertions compare labels, the screen dump, GamePlayer totals and the ordered
 * request bodies per endpoint. Several tests patch one field of a shipped reply with string
 * Replace so that a single branch is reached. Exploring does not finish at once: setting out
 * disables the button, and the reward shows only after a wait, which SetOut wraps for rounds after
 * the first.
 */
using System.IO;
using System.Linq;
using Xunit;

// The camp war (ZhenYingZhan) and exploring (Tanxian), reached from JunJiYingBuild → UIForJunJiYing.
public class CampWarTests
{
    /// <summary>
    /// Takes a path relative to the replies directory with no extension, so sanguo/explore/main
    /// reads sanguo/explore/main.json; the bag tests' helper adds the sanguo folder itself instead.
    /// </summary>
    static string Shipped(string path)
    {
        return File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, path + ".json"));
    }

    /// <summary>
    /// Enters the city with the given overrides, taps JunJiYingBuild and clicks button; the caller
    /// owns the returned Play and disposes it through using.
    /// </summary>
    static Play Open(string button, params (string path, string json)[] own)
    {
        Play play = StartTests.EnterCity(own);
        play.Do("tap JunJiYingBuild");
        play.Do("click " + button);
        return play;
    }

    // Sets out for the next chest and lets the explorer walk to it.
    static void SetOut(Play play)
    {
        // No confirm is clicked here, so SetOut fits only the rounds after the first, whose
        // set-out shows the first-time confirm.
        play.Do("click Btn_Chufa");
        // wait 3 gives the explorer time to reach the chest; the reward shows only after it.
        play.Do("wait 3");
    }

    [Fact]
    public void TheCampWarShowsBothScoresTheBarAndTodaysContribution()
    {
        using Play play = Open("zhenyingzhan");

        Assert.Equal("36000", play.Label("UIZhenYingZhan/longfen"));
        Assert.Equal("24000", play.Label("UIZhenYingZhan/hufen"));
        // The dragon bar fill is 36000 / (36000 + 24000) = 0.60, printed with two decimals.
        Assert.Contains("bar     UIForMain/UIPanelManager/UIMainForMyCountry/UIZhenYingZhan/long_tiao 0.60", play.Screen);
        // The contribution line is five DIYText segments, and the suffixes pick the first to fifth
        // label.
        Assert.Equal(new[] { "今日为", "虎", "阵营贡献", "850", "积分" },
            new[] { "", "#2", "#3", "#4", "#5" }.Select(n => play.Label("ownMark/DIYLabelParent/DIYText" + n)));
        Assert.True(play.Shows("UIZhenYingZhan/lingqu"));
        // Before the reward is taken, the take button shows and the countdown is hidden.
        Assert.False(play.Shows("UIZhenYingZhan/daojishiLabel"));
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/camp"));
        play.NothingThrown();
    }

    [Fact]
    public void TodaysRewardPutsTheNewSoldiersAndMeritOnTheHudAndStartsTheCountdown()
    {
        using Play play = Open("zhenyingzhan");
        play.Do("click UIZhenYingZhan/lingqu");

        Assert.Contains("toast   \"恭喜您，获得了兵力500战功20\"", play.Screen);
        // 8600 soldiers at entry plus 500 gives 9100, on the player and on the HUD.
        Assert.Equal(9100, GamePlayer.Instance.users.sol_num);
        Assert.Equal(25, GamePlayer.Instance.users.work_num);
        Assert.Equal("9100", play.Label("LabelGroup/shibing"));
        // The countdown starts just under two hours; the pattern accepts 01:59:50 to 01:59:59 so
        // that a few seconds of test time can pass.
        Assert.Matches("^01:59:5\\d$", play.Label("UIZhenYingZhan/daojishiLabel"));
        Assert.False(play.Shows("UIZhenYingZhan/lingqu"));
        // Index 1 means the reward request directly follows the panel's main; type=0 is the plain
        // take, and type=1 is the paid retrieve in the history test.
        Assert.Equal("cmd=clickReward&type=0&markId=1", play.Sent("/sanguo/camp")[1]);
        play.NothingThrown();
    }

    [Fact]
    public void AWrongRewardAnswerIsSaidAndChangesNothing()
    {
        using Play play = Open("zhenyingzhan", ("sanguo/camp/clickReward", "{ \"flag\": 0 }"));
        // With clickReward at flag 0, the toast shows, the soldiers stay at 8600 and the take
        // button stays.
        play.Do("click UIZhenYingZhan/lingqu");

        Assert.Contains("toast   \"领奖错误!\"", play.Screen);
        Assert.Equal(8600, GamePlayer.Instance.users.sol_num);
        Assert.True(play.Shows("UIZhenYingZhan/lingqu"));
    }

    // Ten days back: yesterday's reward is taken, an older missed one retrieved for gold after a confirm.
    [Fact]
    public void TheHistoryTakesYesterdaysRewardAndRetrievesAMissedDayForGold()
    {
        using Play play = Open("zhenyingzhan");
        play.Do("click lishibifen");
        Assert.Equal("龙阵营胜（41000） VS 虎阵营败（38000）", play.Label("UIZhenyingDuizhen/title"));
        Assert.Equal("龙阵营败（29000） VS 虎阵营胜（33000）", play.Label("UIZhenyingDuizhen/title#2"));
        // The day labels run from 1天前 to 5天前 down the list.
        Assert.Equal(new[] { "1天前", "2天前", "3天前", "4天前", "5天前" }, new[] { "", "#2", "#3", "#4", "#5" }.Select(n => play.Label("UIZhenyingDuizhen/tianshu" + n)));

        play.Do("click UIZhenyingDuizhen/lingqu");
        // Taking yesterday's reward gives the same 9100 and disables that row's button.
        Assert.Equal(9100, GamePlayer.Instance.users.sol_num);
        Assert.Equal(25, GamePlayer.Instance.users.work_num);
        Assert.Contains("UIZhenyingDuizhen/lingqu (disabled)", play.Screen);

        play.Do("click UIZhenyingDuizhen/zhaohui");
        // The confirm's second DIY segment is the gold price, 10.
        Assert.Equal("10", play.Label("UIForZhaohuijiangli/Label_neirong/DIYLabelParent/DIYText#2"));
        play.Do("click UIForZhaohuijiangli/queding");
        Assert.Contains("toast   \"恭喜您，获得了兵力400战功15\"", play.Screen);
        Assert.Equal(9000, GamePlayer.Instance.users.sol_num);
        Assert.Contains("UIZhenyingDuizhen/zhaohui (disabled)", play.Screen);
        Assert.False(play.Shows("UIForZhaohuijiangli/queding"));
        // The full camp request order is main, the history, the plain take (type=0, markId=1),
        // retrieve, then the paid take (type=1, markId=2).
        Assert.Equal(new[] { "cmd=main", "cmd=clickHistory", "cmd=clickReward&type=0&markId=1", "cmd=retrieve", "cmd=clickReward&type=1&markId=2" },
            play.Sent("/sanguo/camp"));
        play.NothingThrown();
    }

    [Fact]
    public void RetrievingWithoutEnoughGoldIsRefused()
    {
        using Play play = Open("zhenyingzhan", ("sanguo/camp/clickReward.type=1", "{ \"flag\": 0 }"));
        // The override key carries .type=1, the type the retrieve confirm sends; its flag 0 is
        // read as not enough gold.
        play.Do("click lishibifen");
        play.Do("click UIZhenyingDuizhen/zhaohui");
        play.Do("click UIForZhaohuijiangli/queding");

        Assert.Contains("toast   \"对不起，元宝不足，不能进行找回!\"", play.Screen);
        Assert.Equal(8600, GamePlayer.Instance.users.sol_num);
        // The retrieve confirm stays open after the refusal, and the soldiers stay at 8600.
        Assert.True(play.Shows("UIForZhaohuijiangli/queding"));
    }

    [Fact]
    public void TheRankingShowsTheTopContributorsTheirCampsAndOwnRank()
    {
        using Play play = Open("zhenyingzhan");
        play.Do("click jifengongxian");

        // Own rank 12 and three named rows, each with its camp icon: hu on the first and long on
        // the second.
        Assert.Equal("12", play.Label("UIZhenyingGongxian/paimingLabel"));
        Assert.Equal(new[] { "姓名 ： 曹孟德", "姓名 ： 孙仲谋", "姓名 ： 吕奉先" }, new[] { "", "#2", "#3" }.Select(n => play.Label("UIForZhenyingzhanSanjia/name" + n)));
        Assert.Equal("贡献积分 ： 5200", play.Label("UIForZhenyingzhanSanjia/jifen"));
        Assert.True(play.Shows("UIForZhenyingzhanSanjia/ItemCamp/hu"));
        Assert.True(play.Shows("UIForZhenyingzhanSanjia/ItemCamp/long#2"));
        // With three rows th shows; with the two rows of the next test by shows and th is hidden.
        Assert.True(play.Shows("UIZhenyingGongxian/th"));

        play.Do("click UIZhenyingGongxian/guanbi");
        play.Do("click shuoming");
        Assert.True(play.Shows("UIForZhenyingzhanShuoming/guanbi"));
        play.NothingThrown();
    }

    [Fact]
    public void OffTheRankingWithTwoContributorsSaysNotRanked()
    {
        using Play play = Open("zhenyingzhan", ("sanguo/camp/integral",
            "{ \"flag\": 1, \"rank\": -1, \"markList\": [ { \"head\": \"\", \"name\": \"曹孟德\", \"camp\": false, \"mark\": 5200 }, { \"head\": \"\", \"name\": \"孙仲谋\", \"camp\": true, \"mark\": 4800 } ] }"));
        // rank -1 is the off-ranking value and reads as 未入榜.
        play.Do("click jifengongxian");

        Assert.Equal("未入榜", play.Label("UIZhenyingGongxian/paimingLabel"));
        Assert.True(play.Shows("UIZhenyingGongxian/by"));
        Assert.False(play.Shows("UIZhenyingGongxian/th"));
        play.NothingThrown();
    }

    [Fact]
    public void TheExplorePanelShowsExplorerChestsCoinGoldAndRoundsLeft()
    {
        using Play play = Open("tanxian");

        // The rounds left come from the main reply; the coin 128000 and gold 520 match the
        // player's totals at entry.
        Assert.Equal("今日剩余探险机会还有3次。", play.Label("UIForTanxian/Label_Tanxianshengyucishu"));
        Assert.Equal("128000", play.Label("UIForTanxian/Label_Tongbi"));
        Assert.Equal("520", play.Label("UIForTanxian/Label_Yuanbao"));
        Assert.Equal("赵云", play.Label("UIForTanxian/Label_wujiangming"));
        Assert.True(play.Shows("UIForTanxian/WuJiangKaItem/5"));
        // Each chest BaoxiangItem_1 to _5 shows its closed marker, numbered like the chest, and
        // none is open yet.
        Assert.All(Enumerable.Range(1, 5), i => Assert.True(play.Shows("BaoxiangItem_" + i + "/Normal/TanhaoItem/" + i)));
        Assert.False(play.Shows("BaoxiangItem_1/Open"));
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/explore"));
        play.NothingThrown();
    }

    [Fact]
    public void TheTreasureCaveOpensExploringToo()
    {
        using Play play = StartTests.EnterCity();
        play.Do("tap TreasureCave");
        play.Do("click CangbaodongBtnTanxian");

        Assert.Equal("赵云", play.Label("UIForTanxian/Label_wujiangming"));
        // The cave sends its own main request, so only the other bodies are compared: exactly one
        // explore.
        Assert.Equal(new[] { "cmd=explore" }, play.Sent("/sanguo/hole").Where(b => b != "cmd=main"));
        play.NothingThrown();
    }

    // The first chest's reward is shown and added to the HUD; after the fifth the status reloads.
    [Fact]
    public void SettingOutOpensTheChestsAndAfterTheFifthTheStatusReloads()
    {
        using Play play = Open("tanxian");
        play.Do("click Btn_Chufa");
        // The first set-out asks for a confirm before anything is sent.
        Assert.True(play.Shows("ShoucitanxiantishiGroup/tishiYes"));
        play.Do("click tishiYes");
        // While the explorer walks, Btn_Chufa is disabled and the reward button is not yet shown.
        Assert.Contains("UIForTanxian/Btn_Chufa (disabled)", play.Screen);
        Assert.False(play.Shows("TanbaochenggongGroup/Btn_Lingqu"));

        play.Do("wait 3");
        Assert.Equal("获得铜币X2000", play.Label("TanbaochenggongGroup/tishixinxi_Label"));
        Assert.Equal("赵云在宝箱中找到了2000铜币", play.Label("TanbaochenggongGroup/tanbaoxinxi_Label"));
        Assert.True(play.Shows("TanbaobiaotiItem/Chenggong"));
        Assert.True(play.Shows("BaoxiangItem_1/Open"));
        // 128000 plus 2000 gives 130000, shown on the HUD as 13W.
        Assert.Equal(130000, GamePlayer.Instance.users.coin_num);
        Assert.Equal("13W", play.Label("LabelGroup/yinliang"));
        // For boxes 2 to 5 the test takes the reward and sets out again, with no first-round
        // confirm.
        for (int box = 2; box <= 5; box++)
        {
            play.Do("click Btn_Lingqu");
            SetOut(play);
        }

        // After the fifth box, main is requested again and the help text reloads.
        Assert.StartsWith("【1】每日可探险5轮", play.Label("UIForTanxian/Label_Tanxianshuoming_1"));
        Assert.Equal(new[] { "cmd=main", "cmd=boxOpen&geneId=1003&boxId=1", "cmd=boxOpen&geneId=1003&boxId=2", "cmd=boxOpen&geneId=1003&boxId=3",
            "cmd=boxOpen&geneId=1003&boxId=4", "cmd=boxOpen&geneId=1003&boxId=5", "cmd=main" }, play.Sent("/sanguo/explore"));
        // The four later chests raise 130000 to 138000.
        Assert.Equal(138000, GamePlayer.Instance.users.coin_num);
        play.NothingThrown();
    }

    // box_Open's reason is an int over the base string reason: the reply is read, not thrown on.
    [Fact]
    public void WithNoRoundsLeftSettingOutIsRefused()
    {
        using Play play = Open("tanxian", ("sanguo/explore/boxOpen", "{ \"flag\": 0, \"reason\": 1 }"));
        // reason 1 is the rounds-used-up answer: coins stay at 128000 and no reward button shows.
        play.Do("click Btn_Chufa");
        play.Do("click tishiYes");

        Assert.Contains("toast   \"您今日探宝轮数已用完, 明天再来吧。\"", play.Screen);
        Assert.False(play.Shows("TanbaochenggongGroup/Btn_Lingqu"));
        Assert.Equal(128000, GamePlayer.Instance.users.coin_num);
        play.NothingThrown();
    }

    [Fact]
    public void AnExplorerWithoutStaminaIsRestoredWithGold()
    {
        using Play play = Open("tanxian", ("sanguo/explore/main", Shipped("sanguo/explore/main").Replace("\"curPower\": 8", "\"curPower\": 0")));
        // With curPower patched from 8 to 0, set-out stops at the gold restore prompt, priced 30,
        // without sending boxOpen.
        play.Do("click Btn_Chufa");
        play.Do("click ShoucitanxiantishiGroup/tishiYes");
        Assert.Equal("30", play.Label("YuanbaojiatiliGroup/tishixinxi_Label_1/DIYLabelParent/DIYText"));
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/explore"));

        play.Do("click YuanbaojiatiliGroup/tishiYes");
        Assert.Contains("toast   \"您的武将体力值恢复成功.\"", play.Screen);
        // Restoring sends raiseGenePower for the current explorer 1003; the next set-out then
        // sends boxOpen for box 1.
        Assert.Equal("cmd=raiseGenePower&geneId=1003", play.Sent("/sanguo/explore").Last());

        play.Do("click Btn_Chufa");
        play.Do("click ShoucitanxiantishiGroup/tishiYes");
        Assert.Equal("cmd=boxOpen&geneId=1003&boxId=1", play.Sent("/sanguo/explore").Last());
        play.NothingThrown();
    }

    [Fact]
    public void RestoringStaminaWithoutGoldIsRefused()
    {
        using Play play = Open("tanxian", ("sanguo/explore/boxOpen", "{ \"flag\": 0, \"reason\": 3 }"),
            ("sanguo/explore/raiseGenePower", "{ \"flag\": 0, \"reason\": 1000 }"));
        // boxOpen reason 3 leads to the same restore prompt that curPower 0 opened above, and
        // raiseGenePower reason 1000 is read as too little gold.
        play.Do("click Btn_Chufa");
        play.Do("click ShoucitanxiantishiGroup/tishiYes");
        play.Do("click YuanbaojiatiliGroup/tishiYes");

        Assert.Contains("toast   \"您的元宝数不足.\"", play.Screen);
        play.NothingThrown();
    }

    [Fact]
    public void TheChestsAreRefreshedForCoinAndForGoldAfterAConfirm()
    {
        using Play play = Open("tanxian");
        play.Do("click Btn_Tongbishuaxin");
        // The coin refresh costs 5000, taking 128000 to 123000, with no confirm.
        Assert.Equal(123000, GamePlayer.Instance.users.coin_num);

        play.Do("click Btn_Yuanbaoshuaxin");
        // The gold refresh confirm shows its price of 50 as the second DIY segment, and 520 − 50
        // gives 470.
        Assert.Equal("50", play.Label("YuanbaoshuaxintishiGroup/tishixinxi_Label/DIYLabelParent/DIYText#2"));
        play.Do("click YuanbaoshuaxintishiGroup/tishiYes");
        Assert.Equal(470, GamePlayer.Instance.users.gold_num);
        Assert.Equal("470", play.Label("LabelGroup/yuanbao"));
        // Each refresh is followed by a main request that reloads the chests.
        Assert.Equal(new[] { "cmd=main", "cmd=coinRefresh", "cmd=main", "cmd=goldRefresh", "cmd=main" }, play.Sent("/sanguo/explore"));
        play.NothingThrown();
    }

    [Fact]
    public void OnlyVipFiveAndAboveRefreshForFree()
    {
        // Two separate sessions, each disposed before the next enters the city, so nothing from
        // the VIP 2 run carries into the VIP 6 run.
        using (Play play = Open("tanxian"))
        {
            play.Do("click Btn_VIPshuaxin");
            Assert.Contains("toast   \"您当前的VIP等级不足，不能进行VIP刷新。\"", play.Screen);
            // At VIP 2 the refusal is only a toast, and no vipRefresh is sent.
            Assert.DoesNotContain("cmd=vipRefresh", play.Sent("/sanguo/explore"));
        }
        // With vip patched from 2 to 6 in the explore main reply, the refresh confirm opens and
        // sends vipRefresh, then main.
        using (Play play = Open("tanxian", ("sanguo/explore/main", Shipped("sanguo/explore/main").Replace("\"vip\": 2", "\"vip\": 6"))))
        {
            play.Do("click Btn_VIPshuaxin");
            play.Do("click VIPshuaxintishiGroup/tishiYes");
            Assert.Equal(new[] { "cmd=main", "cmd=vipRefresh", "cmd=main" }, play.Sent("/sanguo/explore"));
            play.NothingThrown();
        }
    }

    [Fact]
    public void ADifferentExplorerIsChosenFromTheGenerals()
    {
        using Play play = Open("tanxian");
        play.Do("click Btn_Tihuanwujiang");
        // chuzheng#2 picks the second general; the panel then names 张飞 and the general list
        // closes.
        play.Do("click ButtonItem/chuzheng#2");

        Assert.Equal("张飞", play.Label("UIForTanxian/Label_wujiangming"));
        Assert.True(play.Shows("UIForTanxian/WuJiangKaItem/3"));
        Assert.False(play.Shows("UIForTanxian/UIForWuJiang/List/YeMa"));
        // change sends generalId 1002, and the next boxOpen carries that id as geneId.
        Assert.Equal("cmd=change&generalId=1002", play.Sent("/sanguo/explore").Last());

        play.Do("click Btn_Chufa");
        play.Do("click tishiYes");
        Assert.Equal("cmd=boxOpen&geneId=1002&boxId=1", play.Sent("/sanguo/explore").Last());
        play.NothingThrown();
    }

    [Fact]
    public void ClosingMidRoundAsksFirst()
    {
        using Play play = Open("tanxian");
        play.Do("click Btn_Chufa");
        play.Do("click tishiYes");
        play.Do("wait 3");
        play.Do("click Btn_Lingqu");
        // After one chest is taken the round is still open, so guanbi brings up a confirm instead
        // of closing.
        play.Do("click UIForTanxian/guanbi");
        Assert.True(play.Shows("Tanxiankaishitishi_GuanbiGroup/tishiYes"));

        play.Do("click Tanxiankaishitishi_GuanbiGroup/tishiYes");
        // After the confirm, one wait lets the panel close, so its set-out button is no longer
        // shown.
        play.Do("wait 1");
        Assert.False(play.Shows("UIForTanxian/Btn_Chufa"));
        play.NothingThrown();
    }
}
