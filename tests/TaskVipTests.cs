/*
 * Tests the city's reward and account panels: daily tasks, daily-activity chests, VIP levels and
 * gifts, payment in the normal and develop builds, the recharge, level and newbie gift packs, the
 * login reward, camp change, and officer promotion. Each test enters the city through
 * StartTests.EnterCity, sometimes with per-path reply overrides, and then asserts on the request
 * bodies sent, the toast text, labels, and the totals held in GamePlayer.Instance.users. Several
 * totals only add up if the city starts with 128000 coins, 520 gold and 8 orders, so a change to
 * the default start reply shifts many of the expected values here.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Daily tasks, daily activity, VIP, payment, gift packs, the login reward, player info and officer rank.
public class TaskVipTests
{
    /// <summary>
    /// Reads the default start360 reply and does a plain text Replace. The from string has to match
    /// the file's exact spacing. If it does not match, Replace returns the text unchanged and the
    /// override has no effect.
    /// </summary>
    static string City(string from, string to)
    {
        return File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo", "start360.json")).Replace(from, to);
    }

    /// <summary>
    /// Returns the local scale of the object at the path. GameObject.Find returns null when nothing
    /// matches, which fails here with a NullReferenceException. The tests read a scale of one or
    /// zero to tell whether a marker is shown.
    /// </summary>
    static Vector3 Scale(string path)
    {
        return GameObject.Find(path).transform.localScale;
    }

    // Claiming a done task sends its id, sets gold/coin/exp from the reply and reopens the list.
    [Fact]
    public void ClaimingADoneTaskSetsTheRewardAndReopensTheList()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click renwu");
        Assert.Equal("农田升到10级", play.Label("UIRenWuSmall/miaoshu/DIYLabelParent/DIYText"));
        Assert.Equal(1, GamePlayer.Instance.users.missionStatus);
        // The marker on the task button has scale one while a task can be claimed.
        Assert.Equal(Vector3.one, Scale("UIMainForMyCountry/DownGroup/renwu/tanhao"));

        play.Do("click UIRenWuSmall/lingqu");
        Assert.Contains("toast   \"恭喜获得铜钱 x 2000 经验 x 100\"", play.Screen);
        Assert.Equal(new[] { "cmd=main", "cmd=complete&mID=101", "cmd=main" }, play.Sent("/sanguo/cmission"));
        // The 130000 is the toast's 2000 added to 128000. That start is also implied by the
        // activity test (138000 minus its 10000). The list is then requested again, as the second
        // cmd=main shows.
        Assert.Equal(130000, GamePlayer.Instance.users.coin_num);
        Assert.Equal(3500, GamePlayer.Instance.users.exp);
        play.NothingThrown();
    }

    // "go" opens the screen the task names ("hotel" is the inn's resource key) and closes the list; "NoJump" only closes.
    [Fact]
    public void ATasksGoButtonJumpsToTheScreenItNames()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click renwu");
        Assert.Equal("招募武将", play.Label("UIRenWuSmall/miaoshu/DIYLabelParent/DIYText#13"));
        play.Do("click UIRenWuSmall/qianwang#3");
        // The third go button belongs to the recruit task and sends the inn's main request.
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/hotel"));
        Assert.False(play.Shows("UIForRenWu/guanbi"));

        play.Do("click renwu");
        play.Do("click UIRenWuSmall/qianwang");
        // The plain go button sends nothing: hotel still has one request after the wait, and the
        // list is closed.
        play.Do("wait 1");
        Assert.False(play.Shows("UIForRenWu/guanbi"));
        Assert.Single(play.Sent("/sanguo/hotel"));
    }

    // The first box with status 1 is claimed; a box short of the 4th adds its number to the coins; none left: the grey button.
    [Fact]
    public void ClaimingTheActivityChestAddsItsCoins()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click richang");
        Assert.Equal("1/3", play.Label("UIForShiJianShi/Label4_1"));
        // A null label means the first score label was never filled.
        Assert.Null(play.Label("UIForShiJianShi/Label1_1"));
        Assert.True(play.Shows("UIForShiJianShi/2/notget"));
        Assert.Equal(Vector3.one, Scale("UIForMain/UIPanelManager/UIMainForMyCountry/richang/tanhao"));

        play.Do("click lingqujiangli");
        Assert.Equal(new[] { "cmd=main", "cmd=boxClick&box=2" }, play.Sent("/sanguo/dmission"));
        Assert.Contains("toast   \"获得铜币x10000\"", play.Screen);
        // 128000 plus the toast's 10000 gives 138000. After the claim, the box-2 marker switches
        // to its got state and the HUD marker's scale drops to zero.
        Assert.Equal(138000, GamePlayer.Instance.users.coin_num);
        Assert.True(play.Shows("UIForShiJianShi/2/get"));
        Assert.Equal(Vector3.zero, Scale("UIForMain/UIPanelManager/UIMainForMyCountry/richang/tanhao"));

        play.Do("click lingqujiangli_hui");
        Assert.Contains("toast   \"您的分数不够\"", play.Screen);
        // The grey button only shows the score toast, so the request count stays at 2.
        Assert.Equal(2, play.Sent("/sanguo/dmission").Length);
        play.NothingThrown();
    }

    // The VIP panel shows the level's progress and privileges, prefetches the next level, and its gift sets the resources.
    [Fact]
    public void TheVipGiftOfOwnLevelRaisesTheResources()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click chongzi");
        Assert.Equal("  再充值 300 元宝成为", play.Label("UIForVIP/Label_ZaiChongZhi"));
        // The progress bar is written as a screen line with its fraction to two decimals.
        Assert.Contains("bar     UIForMain/UIPanelManager/UIMainForMyCountry/UIForVIP/HP_Tiao 0.70", play.Screen);
        Assert.Equal("官府税收次数增加2次", play.Label("LabelVIPInfo/LabelVIPInfo"));
        Assert.Equal("vip3级特权", play.Label("UIForVIP_Explain_Group/Label_tequan_name#2"));

        play.Do("click Button_LingJiang");
        Assert.Contains("cmd=getGift&vip_level=2", play.Sent("/sanguo/vip"));
        // The gift raises gold from 520 to 540, coins from 128000 to 138000, and orders from 8 to
        // 10. Afterwards the panel shows the grey button instead.
        Assert.Equal(540, GamePlayer.Instance.users.gold_num);
        Assert.Equal(138000, GamePlayer.Instance.users.coin_num);
        Assert.Equal(10, GamePlayer.Instance.users.order_num);
        Assert.Equal("540", play.Label("LabelGroup/yuanbao"));
        Assert.True(play.Shows("UIForVIP_Explain_Group/Button_LingJiangHui"));

        play.Do("click ButtonYouJianTou");
        // Opening the panel prefetches level 3, and the right arrow asks for level 4, so each page
        // turn fetches the next page beyond the one displayed.
        Assert.Equal(new[] { "cmd=vipMain", "cmd=scrollPage&vip_level=3", "cmd=getGift&vip_level=2", "cmd=scrollPage&vip_level=4" }, play.Sent("/sanguo/vip"));
        play.NothingThrown();
    }

    [Fact]
    public void ATakenVipGiftCannotBeTakenAgain()
    {
        using Play play = StartTests.EnterCity(("sanguo/vip/vipMain",
            File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo", "vip", "vipMain.json")).Replace("\"count\": 0", "\"count\": 1")));
        play.Do("click chongzi");
        Assert.False(play.Shows("UIForVIP_Explain_Group/Button_LingJiang"));
        play.Do("click Button_LingJiangHui");
        Assert.Contains("toast   \"你不能领奖啦！\"", play.Screen);
        // With count 1 in vipMain, the active gift button is hidden, and the grey one only shows a
        // toast and sends nothing.
        Assert.DoesNotContain("cmd=getGift&vip_level=2", play.Sent("/sanguo/vip"));
    }

    // As built (V_Normal) confirming hands the pay page to the Android activity, which is not here: nothing is sent or paid.
    [Fact]
    public void PayingAsBuiltSendsNothingAndChangesNothing()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click chongzi");
        play.Do("click Button_ChongZhi");
        // payGive is sent once with an empty body when the pay page opens.
        Assert.Equal(new[] { "" }, play.Sent("/sanguo/vipraise/payGive"));
        Assert.Equal("【送10元宝】", play.Label("UIForPay_Group/zengsong_Label#3"));
        Assert.True(play.Shows("UIForPay/xia"));

        play.Do("click UIForPay_Group/tiao#3");
        // A chosen tier is drawn disabled.
        Assert.Contains("UIForPay_Group/tiao#3 (disabled)", play.Screen);
        play.Do("click queding");
        // Confirming sends no vipRaise, so gold stays at 520 and the VIP level at 2, and the
        // confirm button stays on screen.
        Assert.Empty(play.Sent("/sanguo/vipraise/vipRaise"));
        Assert.Equal(520, GamePlayer.Instance.users.gold_num);
        Assert.Equal(2, GamePlayer.Instance.users.vip_level);
        Assert.True(play.Shows("UIForPay/queding"));
        play.NothingThrown();
    }

    // The develop build asks vipRaise: the stand-in's flag 0 only closes the page; a reply of the test's own credits gold and VIP.
    [Fact]
    public void TheDevelopBuildIsCreditedOnlyByAPaidReply()
    {
        using Play play = StartTests.EnterCity();
        // versionName is static state shared by every test. The finally block puts V_Normal back
        // so that later tests still run as the normal build.
        VersionContral.versionName = VersionName.V_Develop;
        try
        {
            play.Do("click chongzi");
            play.Do("click Button_ChongZhi");
            play.Do("click UIForPay_Group/tiao#3");
            play.Do("click queding");
            // Tier 3 is sent as RMB=30.
            Assert.Equal(new[] { "RMB=30" }, play.Sent("/sanguo/vipraise/vipRaise"));
            Assert.False(play.Shows("UIForPay/queding"));
            Assert.Equal(520, GamePlayer.Instance.users.gold_num);
            Assert.True(play.Shows("UIForVIP/Button_ChongZhi"));

            // Reply swaps the vipRaise reply mid-test. The second payment reuses the tier chosen
            // before.
            play.Reply("sanguo/vipraise/vipRaise", "{ \"flag\": 1, \"viplevel\": 3, \"curgold\": 830 }");
            play.Do("click Button_ChongZhi");
            play.Do("click queding");
            Assert.Contains("toast   \"充值成功,获得元宝X100\"", play.Screen);
            // Gold becomes the reply's curgold (830) rather than 520 plus the toast's 100, so the
            // total comes from the reply and not from the toast.
            Assert.Equal(830, GamePlayer.Instance.users.gold_num);
            Assert.Equal(3, GamePlayer.Instance.users.vip_level);
            Assert.False(play.Shows("UIForVIP/Button_ChongZhi"));
        }
        finally
        {
            VersionContral.versionName = VersionName.V_Normal;
        }
    }

    // The recharge gift shows a tier's gifts and card; taking it copies the new totals it carries.
    [Fact]
    public void TakingARechargeGiftTierSetsTheTotals()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click czdlbContainer/btn");
        Assert.Equal("60", play.Label("UIForVipGift/totalPayLabel"));
        Assert.Equal("赵云 x1", play.Label("UIVIPFistForGift/Label/xingming"));
        play.Do("click yuanFifty");
        Assert.Equal("元宝 x 100", play.Label("UIVIPForGift/name"));
        Assert.Equal("精铁宝箱 x2", play.Label("UIForVipGift/Label_wupinming"));

        play.Do("click yuanOne");
        play.Do("click lingqu");
        // Choosing the first tier sends kind=1.
        Assert.Equal(new[] { "cmd=main", "cmd=addGift&kind=1" }, play.Sent("/sanguo/pay_gift"));
        Assert.Contains("toast   \"恭喜您获得赵云 * 1\"", play.Screen);
        // Every total is the default plus the tier's gifts: gold 520 to 570, coins 128000 to
        // 148000, orders 8 to 13. A czdlb of 0 means the pack stays on the HUD.
        Assert.Equal(570, GamePlayer.Instance.users.gold_num);
        Assert.Equal(148000, GamePlayer.Instance.users.coin_num);
        Assert.Equal(13, GamePlayer.Instance.users.order_num);
        Assert.Equal(8600, GamePlayer.Instance.users.sol_num);
        Assert.Equal(0, GamePlayer.Instance.users.czdlb);
        play.NothingThrown();
    }

    // Taking the last tier removes the recharge gift from the HUD.
    [Fact]
    public void TheLastRechargeTierRemovesTheGift()
    {
        using Play play = StartTests.EnterCity(("sanguo/pay_gift/main",
            "{ \"flag\": 1, \"gift\": [ { \"count\": 200, \"name\": \"元宝\", \"pic\": \"item/yuanbao\", \"quality\": 5 } ], \"countList\": [1], \"strList\": [\"充值100元宝礼包\"]," +
            " \"genList\": [ { \"head\": \"head/guanyu\", \"name\": \"关羽\", \"count\": 1, \"quality\": 5, \"country_id\": 2, \"level\": 1, \"type\": \"gene\" } ], \"total_pay\": 120, \"nameList\": [\"100\"], \"idList\": [3] }"));
        play.Do("click czdlbContainer/btn");
        play.Do("click lingqu");
        // The kind sent is the idList entry of the tier, which is 3 here, not the tier's position.
        Assert.Equal("cmd=addGift&kind=3", play.Sent("/sanguo/pay_gift")[1]);
        // A czdlb of 1 marks the pack as used up, and its HUD button goes.
        Assert.Equal(1, GamePlayer.Instance.users.czdlb);
        Assert.False(play.Shows("dalibao/czdlbContainer/btn"));
        play.NothingThrown();
    }

    // Nothing left to take (flag 0, no tiers): the tier buttons go and the panel says so.
    [Fact]
    public void NoRechargeGiftLeftSaysSo()
    {
        using Play play = StartTests.EnterCity(("sanguo/pay_gift/main", "{ \"flag\": 0, \"countList\": [] }"));
        play.Do("click czdlbContainer/btn");
        Assert.Contains("toast   \"礼包全领完了，请期待下一版本的礼包!\"", play.Screen);
        // On flag 0 the tier buttons and the claim button are removed, not left disabled.
        Assert.False(play.Shows("UIForVipGift/yuanOne"));
        Assert.False(play.Shows("UIForVipGift/lingqu"));
        play.NothingThrown();
    }

    [Fact]
    public void TakingALevelGiftSendsItsLevel()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click djdlbContainer/btn");
        Assert.Equal("元宝 x 20", play.Label("UIForGift/name"));
        // Level three's button is hidden, while levels one and two can be chosen.
        Assert.False(play.Shows("UIForLevelGift/levelThree"));
        play.Do("click levelTwo");
        Assert.Equal("军令 x 5", play.Label("UIForGift/name#3"));
        play.Do("click levelOne");
        play.Do("click lingqi");
        // Claiming after choosing level one sends kind=30.
        Assert.Equal(new[] { "cmd=main", "cmd=addGift&kind=30" }, play.Sent("/sanguo/level_gift"));
        Assert.Contains("toast   \"恭喜您获得铜币 * 10000\"", play.Screen);
        Assert.Equal(540, GamePlayer.Instance.users.gold_num);
        // Gold rises by 20 and coins by 10000 over the defaults.
        Assert.Equal(138000, GamePlayer.Instance.users.coin_num);
        play.NothingThrown();
    }

    // The newbie gift counts down from start360's giftNeedTime (the HUD's to "可领取"), then asks for the gift; the last one removes the container.
    [Fact]
    public void TheNewbieGiftComesWhenTheCountdownEnds()
    {
        using Play play = StartTests.EnterCity(("sanguo/start360", City("\"giftNeedTime\": 3600", "\"giftNeedTime\": 3")),
            ("sanguo/newer_gift/addGift", "{ \"flag\": 1, \"left_time\": 0, \"coin\": 133000, \"gold\": 530, \"food\": 0, \"soldier\": 0, \"pop\": 0, \"order\": 0, \"count\": 1 }"));
        play.Do("click xsdlbContainer/btn");
        // Because giftNeedTime is cut to 3, the countdown starts under ten seconds, and no
        // newer_gift request is sent while it runs.
        Assert.StartsWith("距离下次领奖时间   00:00:0", play.Label("UIForNewGift/needtimein"));
        Assert.Empty(play.Sent("/sanguo/newer_gift"));

        play.Do("wait 3");
        // When the countdown ends, cmd=main is sent by itself, the HUD label changes, and the
        // XuanZhuan object appears.
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/newer_gift"));
        Assert.Equal("可领取", play.Label("xsdlbContainer/needtimein"));
        Assert.NotNull(GameObject.Find("dalibao/XuanZhuan"));
        Assert.Equal("铜币*5000", play.Label("NewGiftKa/name#2"));
        play.Do("click lingqi");
        Assert.Contains("toast   \"恭喜你获得元宝 * 10\"", play.Screen);
        // Gold becomes the reply's 530, which matches 520 plus the toast's 10. The reply's count
        // of 1 sets xsdlb, and the HUD button is removed.
        Assert.Equal(530, GamePlayer.Instance.users.gold_num);
        Assert.Equal(1, GamePlayer.Instance.users.xsdlb);
        Assert.False(play.Shows("dalibao/xsdlbContainer/btn"));
        play.NothingThrown();
    }

    // Entering the city asks for the login reward; flag 1 shows the days, receiving sets coin and gold.
    [Fact]
    public void TheLoginRewardIsShownOnEnteringAndReceived()
    {
        using Play play = StartTests.EnterCity(("sanguo/giftlogins/main",
            "{ \"flag\": 1, \"list\": [ { \"days\": 2, \"coin\": 4000, \"gold\": 0 }, { \"days\": 3, \"coin\": 6000, \"gold\": 10 } ] }"));
        Assert.Equal("2", play.Label("LianXuLingJing_Group/Label_shu"));
        Assert.Equal("第3天", play.Label("JiangLi_group/tian_Label#2"));
        play.Do("click LingJiangHui");
        Assert.Equal(new[] { "cmd=main", "cmd=receive" }, play.Sent("/sanguo/giftlogins"));
        // 134000 matches 128000 plus the 6000 of the days-3 entry, while the count label shows 2.
        // After receiving, the claim button is gone.
        Assert.Equal(134000, GamePlayer.Instance.users.coin_num);
        Assert.False(play.Shows("LianXuLingJing_Group/LingJiangHui"));
        play.NothingThrown();
    }

    // The shipped login reward answers flag 0: no panel.
    [Fact]
    public void NoLoginRewardNoPanel()
    {
        using Play play = StartTests.EnterCity();
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/giftlogins"));
        // A flag 0 reply opens no panel.
        Assert.False(play.Shows("LianXuLingJing_Group/LingJiangHui"));
    }

    // Player info shows the master's data; changing camp costs gold (camp and gold from the reply); refused: its message.
    [Fact]
    public void ChangingCampSetsCampAndGoldOrIsRefused()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click touxiangkuang");
        Assert.Equal("阵营:虎", play.Label("UIForWanjiaxinxi/Label_Zhenying"));
        Assert.Equal("竞技场排名:35", play.Label("UIForWanjiaxinxi/Label_Jingjichangpaiming"));
        Assert.Equal("区服:1区 桃园", play.Label("UIForWanjiaxinxi/Label_Qufu"));
        Assert.True(play.Shows("VIPdengjiItem_1/VIP_2"));

        play.Do("click Btn_Genghuan");
        // The dialog shows a cost of 200, and gold falls from 520 to 320, matching it. Camp 0
        // comes from the reply, and the info panel's main is requested again.
        Assert.Equal("200", play.Label("tishixinxi_Label/DIYLabelParent/DIYText#2"));
        play.Do("click tishiYes");
        Assert.Contains("toast   \"阵营更换成功.\"", play.Screen);
        Assert.Equal(0, GamePlayer.Instance.users.camp);
        Assert.Equal(320, GamePlayer.Instance.users.gold_num);
        Assert.Equal(new[] { "cmd=main", "cmd=changecamp", "cmd=main" }, play.Sent("/sanguo/master_information"));

        // With the reply changed to flag 0, the refusal toast shows and gold stays at 320.
        play.Reply("sanguo/master_information/changecamp", "{ \"flag\": 0 }");
        play.Do("click Btn_Genghuan");
        play.Do("click tishiYes");
        Assert.Contains("toast   \"您的元宝数不足.\"", play.Screen);
        Assert.Equal(320, GamePlayer.Instance.users.gold_num);
        play.NothingThrown();
    }

    // The rank panel: promotion refused ("战功不足"), then granted (officer name set); the career path opens the ranks held.
    [Fact]
    public void PromotionIsRefusedThenGrantedAndThePathShowsTheRanksHeld()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click touxiangkuang");
        play.Do("click Btn_Chakan");
        Assert.Equal("可晋升官职：县丞", play.Label("UIForGuanzhi/Label_Kejinshengguanzhi"));
        Assert.Equal("/3000", play.Label("UIForGuanzhi/Label_ZhangongYou"));
        play.Do("click Btn_Guanzhijinsheng");
        Assert.Contains("toast   \"战功不足，无法进阶。\"", play.Screen);
        // A refused promotion leaves officer_name unchanged.
        Assert.Equal("县令", GamePlayer.Instance.users.officer_name);

        play.Reply("sanguo/master_information/promotion", "{ \"flag\": 1, \"name\": \"县丞\", \"head\": \"guanzhi/xiancheng\", \"attr\": \"带兵上限+200\"," +
            " \"WorkNum\": 3100, \"nextname\": \"县尉\", \"nextattr\": \"带兵上限+300\", \"nextworknum\": 6000, \"goon\": 1 }");
        // A flag 1 reply sets officer_name from its name field and updates the player info label.
        play.Do("click Btn_Guanzhijinsheng");
        Assert.Equal("县丞", GamePlayer.Instance.users.officer_name);
        Assert.Equal("官职：县丞", play.Label("UIForWanjiaxinxi/Label_Guanzhi"));

        play.Do("click Btn_Jinshengzhilu");
        Assert.Equal(new[] { "cmd=main", "cmd=look", "cmd=promotion", "cmd=promotion", "cmd=careerpath" }, play.Sent("/sanguo/master_information"));
        // The Open and Close counts are occurrences in the screen text, so seven career-path items
        // appear after the promotion.
        Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(play.Screen, "GuanzhikuangItem/Open").Count);
        Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(play.Screen, "GuanzhikuangItem/Close").Count);
        play.NothingThrown();
    }
}
