/*
 * Drives the city's defence buildings through scripted taps, clicks and waits against the game
 * server's shipped replies, and checks labels, player state and the request bodies sent to each
 * endpoint. Each test enters the city through StartTests.EnterCity, with optional reply overrides
 * that are in place before the city loads, and opens one building by tapping it. Shipped rewrites
 * single values of a shipped JSON reply so a test can stage states such as a running upgrade or a
 * broken wall. Use installs such a reply mid-test, and a later tap reloads the panel from it. Coin
 * and gold are asserted as absolute balances, so every assertion depends on the shipped starting
 * values.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The drill ground, the city wall, the arrow tower and the strategies.
public class DefenceTests
{
    // A shipped reply with some values changed, e.g. ("sanguo/wall/main", ("status", "2")).
    static (string, string) Shipped(string path, params (string key, string value)[] values)
    {
        // Reads the reply stored for the path, with .json added, from the server's default replies
        // folder.
        string json = File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, path + ".json"));
        // Each pair replaces only the first text of the form "key": value, where the value runs up
        // to the next comma or line end, so the match relies on the single space after the colon
        // that the shipped files use. The key goes into the pattern as it stands and the value is
        // pasted raw, so a string value must bring its own quotes.
        foreach ((string key, string value) in values)
            json = new Regex("\"" + key + "\": [^,\n]+").Replace(json, "\"" + key + "\": " + value, 1);
        // The path travels with the text so the pair can go straight to Open as an override or to
        // Use.
        return (path, json);
    }

    static void Use(Play play, (string path, string json) reply)
    {
        // Requests made after this call get the new reply, which is why each test taps the
        // building again after Use.
        play.Reply(reply.path, reply.json);
    }

    static Play Open(string building, params (string path, string json)[] own)
    {
        // Overrides passed here are in place before the city loads, unlike those installed later
        // with Use.
        Play play = StartTests.EnterCity(own);
        // The tap sends the building's main request, so each endpoint's Sent list begins with
        // cmd=main.
        play.Do("tap " + building);
        return play;
    }

    [Fact]
    public void TheDrillGroundShowsItsPlacesAndItsUpgradeFinishesWhenTheTimeIsUp()
    {
        using Play play = Open("DirllGround");
        // The panel label reads Lv.4, while the 3D label after the upgrade uses the other casing,
        // LV.5.
        Assert.Equal("Lv.4", play.Label("UIForJiaoChang/LV"));
        Assert.Equal("当前训练位置：1/3", play.Label("NormalGroup/label_weizhishuliang"));
        Assert.Equal("8", play.Label("NormalGroup/Label_Guanfudengji"));
        Assert.Equal("9000", play.Label("NormalGroup/Label_Suoxutongbi"));

        // Clicking upgrade sets status 1 at once and charges the 9000 shown. 119000 left means a
        // 128000 start, the same start that the wall and tower repair totals below are measured
        // from.
        play.Do("click ShengjiItem/NormalGroup/shengji");
        Assert.Equal(1, GamePlayer.Instance.ground.status);
        Assert.Equal(119000, GamePlayer.Instance.users.coin_num);
        // 62 seconds runs the countdown past its end, after which the client sends
        // raiseCountTimeComplete by itself and the level becomes 5.
        play.Do("wait 62");
        Assert.Equal(new[] { "cmd=main", "cmd=raiseGround", "cmd=raiseCountTimeComplete" }, play.Sent("/sanguo/ground"));
        Assert.Equal(5, GamePlayer.Instance.ground.level);
        Assert.Equal("LV.5", play.Label("3DLabelCamera/JiaoChang"));
        play.NothingThrown();
    }

    [Fact]
    public void ARunningDrillGroundUpgradeShowsItsTimeLeftOnceAndIsSpedWithGold()
    {
        using Play play = Open("DirllGround");
        play.Do("click ShengjiItem/NormalGroup/shengji");
        // cd_time 3000 seconds is 50 minutes, and the label shows one second under that, 00:49:59.
        Use(play, Shipped("sanguo/ground/main", ("cd_time", "3000")));
        play.Do("tap DirllGround");
        Assert.Equal("升级中：00:49:59", play.Label("NormalGroup/label_shengji"));

        // The speed-up price, 15, sits in the second text of the dialog's DIY label. Paying it
        // leaves 505, which is 15 under the 520 that the generals tests keep when nothing is
        // bought.
        play.Do("click jiasushengji");
        Assert.Equal("15", play.Label("Ground_ErjitishiGroup/tishixinxi_Label/DIYLabelParent/DIYText#2"));
        play.Do("click tishiYes");
        // Skip(3) drops main, raiseGround and the main sent by the second tap. Prompt with kind 0
        // is followed by speedUpPress, which finishes level 5 and sets status back to 0 with no
        // timer request.
        Assert.Equal(new[] { "cmd=Prompt&kind=0", "cmd=speedUpPress" }, play.Sent("/sanguo/ground").Skip(3));
        Assert.Equal(5, GamePlayer.Instance.ground.level);
        Assert.Equal(0, GamePlayer.Instance.ground.status);
        Assert.Equal(505, GamePlayer.Instance.users.gold_num);
        play.NothingThrown();
    }

    [Fact]
    public void AtLevelTenTheDrillGroundHasNoUpgrade()
    {
        (string path, string city) = Shipped("sanguo/start360", ("dGroundLevel", "10"));
        using Play play = Open("DirllGround", (path, city));
        // With dGroundLevel 10 in the start reply, the requirement label holds the top-level
        // message and the upgrade button is hidden.
        Assert.Equal("您当前已达到最高等级。", play.Label("NormalGroup/Label_Guanfudengji"));
        Assert.False(play.Shows("ShengjiItem/NormalGroup/shengji"));
        play.NothingThrown();
    }

    [Fact]
    public void AGeneralIsTrainedSpedAndHarvested()
    {
        using Play play = Open("DirllGround");
        // The training tab lists five cards; "#2" to "#5" pick the later nodes of the same name,
        // and the page label shows two pages.
        play.Do("click NormalGroup/xunlian");
        Assert.Equal(new[] { "关羽", "张飞", "赵云", "黄忠", "吕布" },
            new[] { "", "#2", "#3", "#4", "#5" }.Select(n => play.Label("UIWuJiangKaForJiaoChang/Label/xingming" + n)));
        Assert.Equal("/2", play.Label("XunLianGroup/Label_PageRight"));
        Assert.Equal("经验+900", play.Label("xunlian8Item/xunlian/label_exp"));

        // Choosing the xunlian4Item option sends addGenel for the first card, id 1001, with kind
        // 1. The place count rises to 2/3 and the countdown starts at 03:59:58.
        play.Do("click xunlian4Item/xunlian");
        Assert.Equal("cmd=addGenel&geneId=1001&kind=1", play.Sent("/sanguo/ground").Last());
        Assert.Equal("训练位：2/3", play.Label("XunLianGroup/label_weizhishuliang"));
        Assert.Equal("03:59:58", play.Label("xunlian4Item/daojishi/label_time"));

        // After Di#2 is clicked, a click on the running countdown and a confirm speed the training
        // and swap the countdown for a harvest button.
        play.Do("click Di#2");
        play.Do("click xunlian4Item/daojishi");
        play.Do("click tishiYes");
        Assert.True(play.Shows("xunlian4Item/shouhuo"));
        play.Do("click xunlian4Item/shouhuo");
        // This speed-up asks with Prompt kind 1, where the upgrade used kind 0. speedUpGenel and
        // harvest both name status0=1. Harvesting frees the place (back to 1/3), puts the second
        // card at level 29 and leaves 500 gold, 20 under 520.
        Assert.Equal(new[] { "cmd=Prompt&kind=1", "cmd=speedUpGenel&status0=1", "cmd=harvest&status0=1" }, play.Sent("/sanguo/ground").Skip(3));
        Assert.Equal("29", play.Label("UIWuJiangKaForJiaoChang/Label/dengji#2"));
        Assert.Equal("训练位：1/3", play.Label("XunLianGroup/label_weizhishuliang"));
        Assert.Equal(500, GamePlayer.Instance.users.gold_num);
        play.NothingThrown();
    }

    [Fact]
    public void WithNoFreePlaceTheGameOffersANewOneForGoldUnlessTheGoldIsShort()
    {
        using Play play = Open("DirllGround", ("sanguo/ground/addGenel", "{ \"flag\": 0, \"reason\": \"2\" }"));
        play.Do("click NormalGroup/xunlian");
        play.Do("click xunlian4Item/xunlian");
        Assert.Equal("20", play.Label("UIForJiaoChang/UIForConfirm/Label_neirong/DIYLabelParent/DIYText#2"));
        play.Do("click queding");
        // Confirming sends addTraining and the place count grows from 1/3 to 1/4.
        Assert.Equal("cmd=addTraining", play.Sent("/sanguo/ground").Last());
        Assert.Equal("训练位：1/4", play.Label("XunLianGroup/label_weizhishuliang"));

        // 19 is one gold short of the 20 price, so the client refuses on its own. The toast shows,
        // and Single proves that no second addTraining went out.
        GamePlayer.Instance.users.gold_num = 19;
        play.Do("click zengjia");
        play.Do("click queding");
        Assert.Contains("toast   \"元宝不足\"", play.Screen);
        Assert.Single(play.Sent("/sanguo/ground"), b => b == "cmd=addTraining");
        play.NothingThrown();
    }

    [Fact]
    public void TheWallUpgradeTimeIsInMinutesAndTheWallFinishesByItself()
    {
        using Play play = Open("CityWall");
        // At level 5 the wall shows its 10% bonus and the next level's 12%. Repair is drawn
        // disabled and the gold speed-up is hidden while nothing runs.
        Assert.Equal("本级城墙可为守城部队提供防御力加成：10%", play.Label("UIForChengQiang/Label_jiacheng"));
        Assert.Equal("下级城墙可为守城部队提供防御力加成：12%", play.Label("UIForChengQiang/Label_xiajijiacheng"));
        Assert.Contains("UIForChengQiang/weixiu (disabled)", play.Screen);
        Assert.False(play.Shows("UIForChengQiang/jiasu"));

        play.Do("click UIForChengQiang/shengji");
        // cd_time is a deadline on the Time.realtimeSinceStartup clock. The 118 to 120 range
        // allows for the frames since the click, so the upgrade lasts about two minutes.
        Assert.InRange(GamePlayer.Instance.wall.cd_time - Time.realtimeSinceStartup, 118, 120);
        // At 100 seconds no finish has been sent. At 121 the deadline is past, the client sends
        // raiseCountTimeComplete and LV.6 shows.
        play.Do("wait 100");
        Assert.DoesNotContain("cmd=raiseCountTimeComplete", play.Sent("/sanguo/wall"));
        play.Do("wait 21");
        Assert.Equal("cmd=raiseCountTimeComplete", play.Sent("/sanguo/wall").Last());
        Assert.Equal("LV.6", play.Label("3DLabelCamera/ChengQiang"));
        play.NothingThrown();
    }

    [Fact]
    public void TheWallIsSpedWithGoldAndABrokenWallRepairedWithCoin()
    {
        using Play play = Open("CityWall");
        play.Do("click UIForChengQiang/shengji");
        // The rewritten wall reply stages a running upgrade, status 1 with remainTime 600, which
        // is read back as 00:10:00.
        Use(play, Shipped("sanguo/wall/main", ("status", "1"), ("remainTime", "600")));
        play.Do("tap CityWall");
        Assert.Equal("冷却中：00:10:00", play.Label("UIForChengQiang/Label_lenque"));
        play.Do("click UIForChengQiang/jiasu");
        // The price 12 is paid, leaving 508, 520 less 12, and the level becomes 6 at once.
        Assert.Equal("12", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#2"));
        play.Do("click queding");
        Assert.Equal(508, GamePlayer.Instance.users.gold_num);
        Assert.Equal("LV.6", play.Label("3DLabelCamera/ChengQiang"));

        // Status 2 stages a broken wall, shown with the repair image and an enabled repair button.
        Use(play, Shipped("sanguo/wall/main", ("status", "2")));
        play.Do("tap CityWall");
        Assert.True(play.Shows("UIForChengQiang/xiuli_Tu"));
        play.Do("click UIForChengQiang/weixiu");
        Assert.Equal("是否花费3000铜币进行维修城墙？", play.Label("UIForConfirm/Label_neirong"));
        play.Do("click queding");
        // Skip(3) leaves the speed-up pair and the repair pair, each followed by a refreshing
        // main. The 3000 coin repair takes coin from 128000 to 125000 and sets status back to 0.
        Assert.Equal(new[] { "cmd=speedRaiseReq", "cmd=speedRaiseUp", "cmd=main", "cmd=repairReq", "cmd=repairWall", "cmd=main" },
            play.Sent("/sanguo/wall").Skip(3));
        Assert.Equal(125000, GamePlayer.Instance.users.coin_num);
        Assert.Equal(0, GamePlayer.Instance.wall.status);
        play.NothingThrown();
    }

    [Fact]
    public void TheArrowTowerIsUpgradedSpedAndRepairedLikeTheWall()
    {
        using Play play = Open("ArrowTower");
        // The tower's bonus label is asserted as shipped, 8%.
        Assert.Equal("本级城墙可为守城部队提供攻击力加成：8%", play.Label("UIForJianTa/Label_jiacheng"));
        play.Do("click UIForJianTa/shengji");
        // Same two-minute deadline as the wall, on the same clock.
        Assert.InRange(GamePlayer.Instance.arrowtower.cd_time - Time.realtimeSinceStartup, 118, 120);
        Use(play, Shipped("sanguo/arrowtower/main", ("status", "1"), ("remainTime", "600")));
        play.Do("tap ArrowTower");
        play.Do("click UIForJianTa/jiasu");
        // Only the dialog's third text is checked. Paying leaves 509, 11 under 520.
        Assert.Equal("元宝进行加速升级箭塔？", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#3"));
        play.Do("click queding");
        Assert.Equal("LV.6", play.Label("3DLabelCamera/JianTa1"));
        Assert.Equal(509, GamePlayer.Instance.users.gold_num);

        Use(play, Shipped("sanguo/arrowtower/main", ("status", "2")));
        play.Do("tap ArrowTower");
        play.Do("click UIForJianTa/weixiu");
        // The repair costs 2500, leaving 125500. [^2] reads the second-to-last request, so exactly
        // one request follows repairArrowtower.
        Assert.Equal("是否花费2500铜币进行维修箭塔？", play.Label("UIForConfirm/Label_neirong"));
        play.Do("click queding");
        Assert.Equal("cmd=repairArrowtower", play.Sent("/sanguo/arrowtower")[^2]);
        Assert.Equal(125500, GamePlayer.Instance.users.coin_num);
        play.NothingThrown();
    }

    // Upgrades already running when the city loads (status 1): gold finishes each at the reply's level, and no finish follows.
    [Fact]
    public void UpgradesRunningAtTheStartAreSpedUpByOneLevel()
    {
        (string path, string json) start = Shipped("sanguo/start360", ("wallCdTime", "600"), ("arrowtowerCdTime", "600"));
        using Play play = Open("CityWall", (start.path, start.json.Replace("\"level\": 5, \"cd_time\": 0, \"status\": 0", "\"level\": 5, \"cd_time\": 0, \"status\": 1")),
            Shipped("sanguo/wall/main", ("status", "1"), ("remainTime", "600")), Shipped("sanguo/arrowtower/main", ("status", "1"), ("remainTime", "600")));
        // The start reply gets 600-second deadlines for both buildings. Replace switches every
        // block written exactly as level 5, cd_time 0, status 0 to status 1, so both load
        // mid-upgrade, and the own main replies agree with status 1 and 600 seconds left.
        play.Do("click UIForChengQiang/jiasu");
        play.Do("click queding");
        play.Do("tap ArrowTower");
        play.Do("click UIForJianTa/jiasu");
        play.Do("click queding");
        // The 2-second wait gives any leftover countdown time to fire. None may send
        // raiseCountTimeComplete, and both buildings stay at LV.6, one level above the starting 5.
        play.Do("wait 2");

        Assert.Equal("LV.6", play.Label("3DLabelCamera/ChengQiang"));
        Assert.Equal("LV.6", play.Label("3DLabelCamera/JianTa1"));
        Assert.DoesNotContain("cmd=raiseCountTimeComplete", play.Sent("/sanguo/wall").Concat(play.Sent("/sanguo/arrowtower")));
        play.NothingThrown();
    }

    [Fact]
    public void AStrategyIsRaisedAfterConfirmingItsPriceAndTheListRefreshesWhenItFinishes()
    {
        using Play play = Open("Strategy");
        Assert.Equal("提升所有武将的实力，初级策略最高可以提升至10级。", play.Label("UIForStrategy/label"));
        // Five icons show levels 3, 2, 10, 1 and 0. The third sits at 10, which the refusal test
        // below relies on.
        Assert.Equal(new[] { "3", "2", "10", "1", "0" },
            new[] { "", "#2", "#3", "#4", "#5" }.Select(n => play.Label("SkillForStrategy/label_Lv" + n)));

        // The first icon sends addSubPress for id 101, and the confirm text shows the change 3->4.
        // Confirming sends raisePress kind 0 and sets status 1.
        play.Do("click SkillForStrategy/tubiao");
        Assert.Equal("攻击:3->4", play.Label("UIForStrategyQuerenGroup/tishixinxi_2_Label"));
        play.Do("click tishiYes");
        Assert.Equal(1, GamePlayer.Instance.strategy.status);
        // While a raise runs, the other icons are disabled and the first shows its in-progress
        // mark.
        Assert.Contains("SkillForStrategy/tubiao#2 (disabled)", play.Screen);
        Assert.True(play.Shows("SkillForStrategy/tubiao_Shengjizhong"));

        // The main reply now returns level 4. After 62 seconds the client sends finishRaise and a
        // main, reads level 4, clears status and enables the icons again.
        Use(play, Shipped("sanguo/strategy/main", ("level", "4")));
        play.Do("wait 62");
        Assert.Equal(new[] { "cmd=main", "cmd=addSubPress&id=101", "cmd=raisePress&kind=0", "cmd=finishRaise", "cmd=main" }, play.Sent("/sanguo/strategy"));
        Assert.Equal(0, GamePlayer.Instance.strategy.status);
        Assert.Equal("4", play.Label("SkillForStrategy/label_Lv"));
        Assert.DoesNotContain("SkillForStrategy/tubiao#2 (disabled)", play.Screen);
        play.NothingThrown();
    }

    [Fact]
    public void AStrategyAtTheGovernmentLevelOrAtItsMaximumIsRefused()
    {
        using Play play = Open("Strategy", ("sanguo/strategy/addSubPress", "{ \"flag\": 0, \"reason\": \"1030\" }"));
        // The third icon, already at 10, is refused by the client alone: the toast shows and only
        // the opening main was sent.
        play.Do("click SkillForStrategy/tubiao#3");
        Assert.Contains("toast   \"您当前已是最高等级策略，请提升官府等级。\"", play.Screen);
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/strategy"));

        // The first icon does ask the server, and the refused reply keeps the confirm group
        // closed.
        play.Do("click SkillForStrategy/tubiao");
        Assert.Equal("cmd=addSubPress&id=101", play.Sent("/sanguo/strategy").Last());
        Assert.False(play.Shows("UIForStrategyQuerenGroup"));
        play.NothingThrown();
    }
}
