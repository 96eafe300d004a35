/*
 * Covers the government building through its panel: the level and tax display, a timed upgrade,
 * gold speed-ups, tax bought with gold, garrisoning and withdrawing through the generals panel,
 * scouting and resisting an occupier, and refusals. Open taps the building after entering the
 * city, which sends main with the player's uID 10001. Status rewrites fields of the shipped
 * government main reply, which a test passes to Open as an override or installs with Use before
 * tapping again. Coin and gold balances are consistent with a start of 128000 coin and 520 gold.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The government (官府): its panel, upgrade and finish, speed-ups with gold, tax, garrison, scouting and resisting.
public class GovernmentTests
{
    static string Shipped(string path)
    {
        // Shipped reply for a path, unchanged.
        return File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, path + ".json"));
    }

    // The shipped government/main with some values changed, e.g. ("status", "1").
    static (string, string) Status(params (string key, string value)[] values)
    {
        // Same first-match rewrite as Shipped in the defence tests, applied only to government
        // main; with no pairs it returns the shipped text as is.
        string json = Shipped("sanguo/government/main");
        foreach ((string key, string value) in values)
            json = new Regex("\"" + key + "\": [^,\n]+").Replace(json, "\"" + key + "\": " + value, 1);
        return ("sanguo/government/main", json);
    }

    static void Use(Play play, (string path, string json) reply)
    {
        play.Reply(reply.path, reply.json);
    }

    static Play Open(params (string path, string json)[] own)
    {
        Play play = StartTests.EnterCity(own);
        play.Do("tap Goverment");
        return play;
    }

    [Fact]
    public void TappingTheGovernmentShowsItsLevelTaxCountsAndNoGarrison()
    {
        using Play play = Open();

        // The shipped reply gives level 10, a 20000 coin upgrade, 1800 tax at the next level, 3 of
        // 5 tax collections and no garrison. zhufang therefore shows and fankang does not, and
        // opening sends a single main.
        Assert.Equal("10", play.Label("UIForGovernment/GlobalGroup/label_Lv"));
        Assert.Equal("门牌号: 10001", play.Label("label_userid"));
        Assert.Equal("20000", play.Label("label_tongbiPanding"));
        Assert.Equal("下级官府每次可税收1800铜币", play.Label("label_xiajitongbi"));
        Assert.Equal("3/5", play.Label("label_shoucount"));
        Assert.Equal("驻防武将: 无", play.Label("label_wujiang"));
        Assert.True(play.Shows("NormalGroup/zhufang"));
        Assert.False(play.Shows("NormalGroup/fankang"));
        Assert.Equal(new[] { "cmd=main&uID=10001" }, play.Sent("/sanguo/government"));
        play.NothingThrown();
    }

    [Fact]
    public void TheUpgradeTakesTheCoinAndTheBuildingAsksForTheFinishWhenTheTimeIsUp()
    {
        using Play play = Open();
        // The upgrade takes the 20000 shown at once (128000 to 108000), sets status 1 and closes
        // the panel.
        play.Do("click shengji");

        Assert.Equal(108000, GamePlayer.Instance.users.coin_num);
        Assert.Equal(1, GamePlayer.Instance.government.status);
        Assert.False(play.Shows("UIForGovernment"));

        // raisePress kind 1 starts the upgrade. After 62 seconds the client sends
        // raiseCountTimeComplete and shows level 11.
        play.Do("wait 62");
        Assert.Equal(new[] { "cmd=main&uID=10001", "cmd=raisePress&kind=1", "cmd=raiseCountTimeComplete" }, play.Sent("/sanguo/government"));
        Assert.Equal(11, GamePlayer.Instance.government.level);
        Assert.Equal(0, GamePlayer.Instance.government.status);
        Assert.Equal("LV.11", play.Label("3DLabelCamera/GuanFu"));
        play.NothingThrown();
    }

    [Fact]
    public void GoldShortensARunningUpgradeAfterShowingItsPrice()
    {
        using Play play = Open();
        play.Do("click shengji");
        // cdTime 600 stages a running upgrade, read back as 00:09:59.
        Use(play, Status(("status", "1"), ("cdTime", "600")));
        play.Do("tap Goverment");
        Assert.Equal("升级中00:09:59", play.Label("label_shengqitime"));

        // The price 30 is asked with raisePress kind -1 and paid with speedRaiseUp, leaving 490
        // gold and level 11 with no timer.
        play.Do("click jiaxushengji");
        Assert.Equal("30", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#2"));
        play.Do("click queding");

        Assert.Contains("cmd=raisePress&kind=-1", play.Sent("/sanguo/government"));
        Assert.Contains("cmd=speedRaiseUp", play.Sent("/sanguo/government"));
        Assert.Equal(490, GamePlayer.Instance.users.gold_num);
        Assert.Equal(11, GamePlayer.Instance.government.level);
        Assert.Equal(0, GamePlayer.Instance.government.status);
        Assert.Equal("LV.11", play.Label("3DLabelCamera/GuanFu"));
        play.NothingThrown();
    }

    [Fact]
    public void TaxBoughtWithGoldIsCollectedByTappingTheBuilding()
    {
        using Play play = Open();
        // Buying tax costs 10 gold (520 to 510) and sets status 2, so the next tap collects
        // instead of opening the panel.
        play.Do("click shuishou");
        Assert.Equal("元宝来增加税收", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#3"));
        play.Do("click queding");
        Assert.Equal(510, GamePlayer.Instance.users.gold_num);
        Assert.Equal(2, GamePlayer.Instance.government.status);

        // The tap sends addQuantity and adds 1500 coin, 128000 to 129500.
        play.Do("tap Goverment");
        Assert.Contains("toast   \"恭喜获得铜钱1500。\"", play.Screen);
        Assert.Equal(129500, GamePlayer.Instance.users.coin_num);
        Assert.False(play.Shows("UIForGovernment"));
        Assert.Equal(new[] { "cmd=main&uID=10001", "cmd=speedUpPress", "cmd=gatherSpeedUp", "cmd=addQuantity" }, play.Sent("/sanguo/government"));
        play.NothingThrown();
    }

    [Fact]
    public void AGeneralGarrisonsTheGovernmentAndIsWithdrawnAgain()
    {
        using Play play = Open();
        // zhufang opens the generals panel for a pick. The first card's chuzheng sends protect for
        // 1001 and shows 关羽 on the building.
        play.Do("click zhufang");
        play.Do("click ButtonItem/chuzheng");
        Assert.Equal("关羽", play.Label("GF/GuanfuPic/guanfuName"));
        // sol_num reads 8100 while the general guards and 8600 after the withdrawal below.
        Assert.Equal(8100, GamePlayer.Instance.users.sol_num);
        Assert.Equal(1, GamePlayer.Instance.government.protect_status);

        // The staged main reply names the garrison, so the panel shows it and offers chefang,
        // which reopens the generals panel for the withdrawal.
        Use(play, Status(("protectStatus", "1"), ("protectGeneralName", "\"关羽\"")));
        play.Do("tap Goverment");
        Assert.Equal("驻防武将: 关羽", play.Label("label_wujiang"));
        play.Do("click chefang");
        play.Do("click ButtonItem/chuzheng");

        Assert.Contains("toast   \"撤防成功，武将关羽获得经验240\"", play.Screen);
        // The filter text "protect" matches both protect and unprotect.
        Assert.Equal(new[] { "cmd=protect&gid=1001&uid=10001", "cmd=unprotect&gid=1001" },
            play.Sent("/sanguo/government").Where(b => b.Contains("protect")));
        Assert.Equal(8600, GamePlayer.Instance.users.sol_num);
        Assert.False(play.Shows("UIForWuJiang"));
        play.NothingThrown();
    }

    [Fact]
    public void AnOccupiedGovernmentIsScoutedAndResistedThroughABattle()
    {
        using Play play = Open(Status(("protectStatus", "2"), ("genId", "2001"), ("userName", "\"曹孟德\"")));
        // protectStatus 2 with genId 2001 stages an occupier. zhencha scouts it through the
        // general endpoint's detail request.
        Assert.True(play.Shows("NormalGroup/zhencha"));
        play.Do("click zhencha");
        Assert.Contains("cmd=subClick&gID=2001&subKind=1&pS=1", play.Sent("/sanguo/general"));
        Assert.Equal("曹操", play.Label("UIForWuJiangXinXi/WuJiangKa/Label/xingming"));
        play.Do("click UIForWuJiangXinXi/guanbi");

        // fankang picks a defender; resist for 1001 switches to the Battle scene and stores
        // goverExp 120 before the fight ends.
        play.Do("click fankang");
        play.Do("click ButtonItem/chuzheng");
        Assert.Contains("== Battle ==", play.Screen);
        Assert.Contains("cmd=resist&gid=1001", play.Sent("/sanguo/government"));
        Assert.Equal(120, GamePlayer.Instance.goverExp);

        // After 5 seconds MyCountry returns with the result panel showing 120 experience, 35 dead
        // and a win, and the building's truce timer just under two hours.
        play.Do("wait 5");
        Assert.Contains("== MyCountry ==", play.Screen);
        Assert.Equal("获得经验：120", play.Label("UIForGoverFight/exp_Label"));
        Assert.Equal("死亡兵力：35", play.Label("UIForGoverFight/sibing"));
        Assert.True(play.Shows("UIForGoverFight/Item/wansheng"));
        Assert.StartsWith("免战时间：01:59:", play.Label("3DLabelCamera/GuanFuFight"));
        play.NothingThrown();
    }

    [Fact]
    public void UpgradeGarrisonAndResistAreRefusedWithTheirReasons()
    {
        using Play play = Open(Status(("needUserLevel", "36")),
            ("sanguo/government/protect", "{ \"flag\": 0, \"reason\": 1, \"curSol\": 0, \"curLevelCoin\": 0, \"protectGeneralName\": \"\", \"protectGeneralPic\": \"\" }"),
            ("sanguo/government/resist", "{ \"flag\": 0, \"reason\": 2 }"));
        // needUserLevel 36 disables the upgrade, and clicking it sends no raisePress kind 1.
        Assert.Contains("NormalGroup/shengji (disabled)", play.Screen);
        play.Do("click shengji");
        Assert.DoesNotContain("cmd=raisePress&kind=1", play.Sent("/sanguo/government"));

        // protect refused with reason 1 shows its toast and leaves protect_status 0.
        play.Do("click zhufang");
        play.Do("click ButtonItem/chuzheng");
        Assert.Contains("toast   \"自己官府换将,士兵数不足\"", play.Screen);
        Assert.Equal(0, GamePlayer.Instance.government.protect_status);
        play.Do("click UIForWuJiang/guanbi");

        // The occupier is staged with Use, and the panel is closed and tapped again to load it.
        // resist refused with reason 2 shows a toast, stays in MyCountry and leaves goverFight
        // false.
        Use(play, Status(("needUserLevel", "36"), ("protectStatus", "2"), ("genId", "2001")));
        play.Do("click UIForGovernment/GlobalGroup/guanbi");
        play.Do("tap Goverment");
        play.Do("click fankang");
        play.Do("click ButtonItem/chuzheng");
        Assert.Contains("toast   \"兵数不足,请补充兵力!\"", play.Screen);
        Assert.Contains("== MyCountry ==", play.Screen);
        Assert.False(GamePlayer.Instance.goverFight);
        play.NothingThrown();
    }

    [Fact]
    public void AtTheTopLevelTheUpgradeButtonsAreHidden()
    {
        using Play play = Open(("sanguo/government/main", Status().Item2.Replace("\"flag\": 1,", "\"flag\": 1, \"reason\": 3,")));
        // reason 3 is inserted after flag in the main reply. It hides both upgrade buttons, and
        // the next-level tax label is absent, read as null.
        Assert.False(play.Shows("NormalGroup/shengji"));
        Assert.False(play.Shows("NormalGroup/jiaxushengji"));
        Assert.Null(play.Label("label_xiajitongbi"));
        play.NothingThrown();
    }
}
