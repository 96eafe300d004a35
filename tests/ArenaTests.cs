/*
 * Each test opens one of the JunJiYing building's panels in a freshly entered city, optionally
 * replacing some of the shipped server replies, then drives it with taps, clicks and waits. Checks
 * read what the player sees (labels, shown objects, screen text), the requests recorded per server
 * path in order, and the player's values in GamePlayer.Instance. Most sequences compare whole
 * request lists, so they pin both which commands a click sends and that the panel asks for "main"
 * again after a change. Each test ends the session through using, and most of them finish with
 * NothingThrown.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Arena (JingJiChang), QunYingHui and the legion war (JunTuan), reached from JunJiYingBuild → UIForJunJiYing.
public class ArenaTests
{
    // The shipped city with the player at another level (the first "level" in start360 is the player's).
    static (string, string) CityAtLevel(int level)
    {
        // The count of 1 in Regex.Replace rewrites only the first match, so later "level" fields
        // keep their values; for example, CityAtLevel(9) turns the first "level": N into "level":
        // 9. The pair returned is a reply path without its .json ending and the edited text, the
        // same form Open takes for its replacement replies.
        string city = File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo", "start360.json"));
        return ("sanguo/start360", new Regex("\"level\": \\d+").Replace(city, "\"level\": " + level, 1));
    }

    /// <summary>
    /// The replacement replies go to EnterCity, so they are in place before the city's first
    /// request; the panel button is then clicked by name on the panel the building tap opened.
    /// </summary>
    static Play Open(string button, params (string path, string json)[] own)
    {
        Play play = StartTests.EnterCity(own);
        play.Do("tap JunJiYingBuild");
        play.Do("click " + button);
        return play;
    }

    [Fact]
    public void TheArenaShowsRankWinsRewardAttemptsOpponentsAndOwnGeneral()
    {
        using Play play = Open("jingjichang");

        Assert.Equal("13", play.Label("UIForJingJiChang/zhugongLabel"));
        Assert.Equal("2", play.Label("UIForJingJiChang/lianshengLabel"));
        Assert.Equal("1300", play.Label("UIForJingJiChang/jiangliLabel"));
        Assert.Equal("3", play.Label("UIForJingJiChang/tiaozhancishuLabel"));
        // The opponents' head objects share one name, and the #2 and #3 suffixes pick the second
        // and third of them, a form the later checks also use.
        Assert.Equal(new[] { "曹孟德", "孙仲谋", "袁本初" }, new[] { "name", "name#2", "name#3" }.Select(n => play.Label("UIJingjichangForListHead/" + n)));
        Assert.Equal("12", play.Label("UIJingjichangForListHead/paimingLabel#2"));
        Assert.Equal("关羽", play.Label("UIForJingJiChang/WuJiangKa/Label/xingming"));
        Assert.True(play.Shows("UIForJingJiChang/WuJiangKa/zhenying/shu"));
        // With 3 attempts left (checked above), the add-attempt button is hidden; it is clicked
        // later only once a reply gives 0 attempts.
        Assert.False(play.Shows("UIForJingJiChang/zengjia"));
        Assert.Equal("可以领取您的奖励啦!", play.Label("UIForJingJiChang/lingqushijian"));
        // Opening the panel alone sends exactly one request to the arena path.
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/arena"));
        play.NothingThrown();
    }

    // The level gates of UIForJunJiYing, the camp war's and exploring's too.
    [Fact]
    public void BelowTheirLevelsTheJunJiYingPanelsAreRefused()
    {
        using Play play = Open("zhenyingzhan", CityAtLevel(9));
        // Level 9 is below every gate in these toasts, the lowest being 10, so each button is
        // refused in turn.
        Assert.Contains("toast   \"阵营战10级开启\"", play.Screen);
        play.Do("click tanxian");
        Assert.Contains("toast   \"探险功能25级开启\"", play.Screen);
        play.Do("click jingjichang");
        Assert.Contains("toast   \"竞技场22级开启\"", play.Screen);
        play.Do("click qunyinghui");
        Assert.Contains("toast   \"群英会11级开启\"", play.Screen);
        play.Do("click zhengba");
        Assert.Contains("toast   \"军团争夺32级开启\"", play.Screen);
        // The JunJiYing panel stays open after each refusal, which is what lets the following
        // clicks reach its other buttons.
        Assert.True(play.Shows("UIForJunJiYing/jingjichang"));
        // No request goes to any panel's path, so the level check is made before the client asks
        // the server.
        Assert.Empty(play.Sent("/sanguo/camp"));
        Assert.Empty(play.Sent("/sanguo/explore"));
        Assert.Empty(play.Sent("/sanguo/arena"));
        Assert.Empty(play.Sent("/sanguo/hero"));
        Assert.Empty(play.Sent("/sanguo/group"));
        play.NothingThrown();
    }

    [Fact]
    public void AnOpponentShowsHisLevelRankAndCampAndCanBeScouted()
    {
        using Play play = Open("jingjichang");
        // di#2 is the second opponent, whose click is the second arena request after the opening
        // "main".
        play.Do("click di#2");

        Assert.Equal("曹孟德", play.Label("UIJingjichangPlayerTanchukuang/nameLabel"));
        Assert.Equal("36", play.Label("UIJingjichangPlayerTanchukuang/lvLabel"));
        Assert.Equal("11", play.Label("UIJingjichangPlayerTanchukuang/rankLabel"));
        Assert.True(play.Shows("UIJingjichangPlayerTanchukuang/zhenyingItem/long"));
        Assert.False(play.Shows("UIJingjichangPlayerTanchukuang/zhenyingItem/hu"));
        Assert.Equal("cmd=playerClick&uID=10003", play.Sent("/sanguo/arena")[1]);

        // Scouting opens the general info panel inside the opponent popup and asks the general
        // path for the opponent's general 301.
        play.Do("click zhencha");
        Assert.True(play.Shows("UIJingjichangPlayerTanchukuang/UIForWuJiangXinXi/guanbi"));
        Assert.Contains(play.Sent("/sanguo/general"), b => b.Contains("gID=301"));
        play.NothingThrown();

        // The name button leaves for the opponent's city through a friend visit request that
        // starts at page 0.
        play.Do("click UIJingjichangPlayerTanchukuang/nameButton");
        Assert.Contains("== OtherCountry ==", play.Screen);
        Assert.Equal(new[] { "cmd=friendVisit&friend_id=10003&next_page=0" }, play.Sent("/sanguo/friend"));
    }

    [Fact]
    public void TheDailyRewardIsToastedAndTheQunYingHuiOneStoresTheCoins()
    {
        using Play play = Open("jingjichang");
        play.Do("click lingqujiangli");
        Assert.Contains("toast   \"获得铜钱1300\"", play.Screen);
        // After the reward is claimed the panel fetches "main" again.
        Assert.Equal(new[] { "cmd=main", "cmd=getGift", "cmd=main" }, play.Sent("/sanguo/arena"));
        Assert.Equal(128000, GamePlayer.Instance.users.coin_num);

        play.Do("click UIForJingJiChang/guanbi");
        play.Do("tap JunJiYingBuild");
        play.Do("click qunyinghui");
        play.Do("click lingqujiangli");
        Assert.Contains("toast   \"获得铜钱2500\"", play.Screen);
        // 128000 from the arena reward plus 2500 from QunYingHui gives 130500. The top bar shows
        // that as "13W": 130500 in ten-thousands is 13.05, and only the whole part is shown.
        Assert.Equal(130500, GamePlayer.Instance.users.coin_num);
        Assert.Equal("13W", play.Label("LabelGroup/yinliang"));
        play.NothingThrown();
    }

    [Fact]
    public void ATakenRewardDisablesItsButtonAndCountsDownToTheNext()
    {
        using Play play = Open("zhengba", ("sanguo/group/main", File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo", "group", "main.json"))
            .Replace("\"isGet\": 0", "\"isGet\": 1").Replace("\"remainTime\": 0", "\"remainTime\": 3725")));

        Assert.Contains("UIForJuntuan/lingqujiangli (disabled)", play.Screen);
        Assert.Equal("领取奖励时间:", play.Label("UIForJuntuan/lingqushijian"));
        Assert.Matches("^01:02:0\\d$", play.Label("UIForJuntuan/lingqushijianLabel"));
        play.NothingThrown();
    }

    // When the countdown to the next reward runs out, each panel says the reward can be taken.
    [Theory]
    [InlineData("qunyinghui", "hero", "UIForQunYingHui")]
    [InlineData("zhengba", "group", "UIForJuntuan")]
    [InlineData("jingjichang", "arena", "UIForJingJiChang")]
    public void TheCountdownToTheNextRewardEndsInTheClaimText(string button, string path, string panel)
    {
        using Play play = Open(button, ("sanguo/" + path + "/main", File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo", path, "main.json"))
            .Replace("\"isGet\": 0", "\"isGet\": 1").Replace("\"remainTime\": 0", "\"remainTime\": 2")));
        Assert.Equal("领取奖励时间:", play.Label(panel + "/lingqushijian"));
        // Waiting 3 s outlasts the 2 s remainTime given in the reply, so the countdown ends and
        // its time label is hidden.
        play.Do("wait 3");
        Assert.Equal("可以领取您的奖励啦!", play.Label(panel + "/lingqushijian"));
        Assert.False(play.Shows(panel + "/lingqushijianLabel"));
    }

    [Fact]
    public void WithNoAttemptsLeftOneIsBoughtForGold()
    {
        using Play play = Open("qunyinghui");
        // The shipped QunYingHui reply gives 0 attempts, which shows the add-attempt button; the
        // dialog's price reads 20.
        Assert.Equal("0", play.Label("UIForQunYingHui/tiaozhancishuLabel"));
        play.Do("click UIForQunYingHui/zengjia");
        Assert.Equal("20", play.Label("UIQunyinghuiAddCount/Label_neirong/DIYLabelParent/DIYText#2"));

        play.Do("click UIQunyinghuiAddCount/queding");
        Assert.Contains("toast   \"恭喜，增加一次挑战次数！\"", play.Screen);
        // The city reply starts with 520 gold, so paying the price of 20 leaves 500, and the top
        // bar shows the same.
        Assert.Equal(500, GamePlayer.Instance.users.gold_num);
        Assert.Equal("500", play.Label("LabelGroup/yuanbao"));
        Assert.Equal(new[] { "cmd=main", "cmd=useGold", "cmd=main" }, play.Sent("/sanguo/hero"));
        play.NothingThrown();
    }

    [Fact]
    public void ARefusedPurchaseSaysWhenGoldIsShort()
    {
        (string, string) city = CityAtLevel(35);
        using Play play = Open("zhengba", ("sanguo/start360", city.Item2.Replace("\"gold_num\": 520", "\"gold_num\": 12")),
            ("sanguo/group/main", File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo", "group", "main.json")).Replace("\"remainCount\": 2", "\"remainCount\": 0")),
            ("sanguo/group/useGold", "{ \"flag\": 0, \"curGold\": 12 }"));
        play.Do("click UIForJuntuan/zengjia");
        play.Do("click UIJuntuanAddCount/queding");

        Assert.Contains("toast   \"元宝不足，不能进行增加次数!\"", play.Screen);
        // After a refused purchase no second "main" is requested.
        Assert.Equal(new[] { "cmd=main", "cmd=useGold" }, play.Sent("/sanguo/group"));
        play.NothingThrown();
    }

    [Fact]
    public void TheChosenGeneralIsSentAndThePanelRefreshed()
    {
        using Play play = Open("jingjichang");
        play.Do("click huanjiang");
        // chuzheng#2 picks the second general in the list, gID 1002; afterwards the general list's
        // page marker is no longer shown.
        play.Do("click ButtonItem/chuzheng#2");

        Assert.Equal(new[] { "cmd=main", "cmd=updateGeneral&gID=1002", "cmd=main" }, play.Sent("/sanguo/arena"));
        Assert.False(play.Shows("UIForJingJiChang/UIForWuJiang/List/YeMa"));
        play.NothingThrown();
    }

    [Fact]
    public void TheBattleLogShowsFivePerPageAndFetchesTheNext()
    {
        using Play play = Open("jingjichang");
        play.Do("click zhanbao");

        Assert.Equal("1/2", play.Label("UIForJingJichangZhanbao/yema"));
        Assert.Equal("你挑战了曹孟德，胜利了，排名升至13", play.Label("UIForJJCZhanbao/title"));
        Assert.Equal(new[] { "45秒前", "30分钟前", "2小时前", "1天前" }, new[] { "shijian", "shijian#2", "shijian#3", "shijian#4" }.Select(n => play.Label("UIForJJCZhanbao/" + n)));
        // Opening the log asks for page 1 with a page size of 5 and at once fetches page 2, which
        // gives the "1/2" page count.
        Assert.Equal(new[] { "cmd=main", "cmd=viewLog&pN=1&pS=5", "cmd=pageScroll&pageNo=2&pageSize=5" }, play.Sent("/sanguo/arena"));

        play.Do("click jiantouxia");
        Assert.Equal("2/2", play.Label("UIForJingJichangZhanbao/yema"));
        // title#7 is the seventh entry, the second one on page 2 with five entries a page.
        Assert.Equal("张公祺挑战了你，你胜利了，排名不变", play.Label("UIForJJCZhanbao/title#7"));
        // On the last page only the up arrow is offered.
        Assert.True(play.Shows("UIForJingJichangZhanbao/jiantoushang"));
        Assert.False(play.Shows("UIForJingJichangZhanbao/jiantouxia"));
        play.NothingThrown();
    }

    [Fact]
    public void TheLegionShowsItsTroopAndMeritRewardsAndScoutsAnOpponentsGenerals()
    {
        using Play play = Open("zhengba");
        Assert.Equal("获得士兵 600", play.Label("UIForJuntuan/jiangliLabel1"));
        Assert.Equal("获得战功30", play.Label("UIForJuntuan/jiangliLabel2"));

        play.Do("click lingqujiangli");
        // The legion reward toast repeats the 600 troops and 30 merit shown before the claim.
        Assert.Contains("toast   \"获得士兵600 战功 30\"", play.Screen);

        play.Do("click di");
        play.Do("click zhencha");
        Assert.Equal("司马仲达的军团配置", play.Label("UIJuntuanZhenchaGroup/name"));
        Assert.Equal(new[] { "鹤翼阵", "锋矢阵", "方圆阵" }, new[] { "zhenfa", "zhenfa#2", "zhenfa#3" }.Select(n => play.Label("UIJuntuanTanchuHead/" + n)));
        // Scouting in the legion asks for the opponent's generals by user id alone, and the popup
        // lists one formation for each of three generals.
        Assert.Equal("cmd=viewGeneral&uID=10021", play.Sent("/sanguo/group").Last());
        play.NothingThrown();
    }

    [Fact]
    public void SavingTheDianJiangTaiGroupRefreshesTheLegion()
    {
        using Play play = Open("zhengba");
        play.Do("click juntuan");
        play.Do("click baocunjuntuan");

        Assert.Contains("toast   \"保存成功\"", play.Screen);
        // Saving the group sends nothing to the group path itself; the second "main" is the legion
        // refreshing.
        Assert.Equal(new[] { "cmd=main", "cmd=main" }, play.Sent("/sanguo/group"));
        play.NothingThrown();
    }

    [Fact]
    public void ChallengingAnOpponentPlaysTheFightThenShowsTheCoinsWon()
    {
        using Play play = Open("jingjichang");
        play.Do("click di");
        play.Do("click zhandou");
        Assert.Contains("== Battle ==", play.Screen);
        Assert.Equal("曹操", play.Label("VSYou/xingming"));
        Assert.Equal("cmd=startBattle&geneId=1001&playerId=10002&player_gId=301", play.Sent("/sanguo/arena").Last());
        // The coins are checked before the fight is played, so the total is already set when the
        // battle scene opens.
        Assert.Equal(129000, GamePlayer.Instance.users.coin_num);

        // Forty seconds lets the fight play out and return to the player's city, where the result
        // panel is shown.
        play.Do("wait 40");
        Assert.Contains("== MyCountry ==", play.Screen);
        Assert.Equal("获得铜钱：1000", play.Label("UIForJJCFight/coin_Label"));
        Assert.True(play.Shows("UIForJJCFight/Item/shengli"));
        Assert.False(play.Shows("UIForJJCFight/Item/shibai"));

        // Leaving the result panel refreshes the arena with one more "main" request.
        play.Do("click UIForJJCFight/tuichu");
        Assert.Equal("13", play.Label("UIForJingJiChang/zhugongLabel"));
        Assert.Equal(new[] { "cmd=main", "cmd=playerClick&uID=10002", "cmd=startBattle&geneId=1001&playerId=10002&player_gId=301", "cmd=main" },
            play.Sent("/sanguo/arena"));
        play.NothingThrown();
    }

    // The attempt count is checked after the server has answered: the fight is not played.
    [Fact]
    public void WithNoAttemptsLeftTheChallengeIsRefused()
    {
        using Play play = Open("qunyinghui");
        play.Do("click di");
        play.Do("click zhandou");

        Assert.Contains("== MyCountry ==", play.Screen);
        Assert.Contains("toast   \"对不起，您的战斗次数已消耗殆尽，请增加次数!\"", play.Screen);
        // The start request is still sent (checked next), but the QunYingHui fight flag stays
        // unset and the city stays on screen.
        Assert.False(GamePlayer.Instance.qunyinghuiFight);
        Assert.Equal("cmd=startBattle&geneId=1003&playerId=10011&player_gId=311", play.Sent("/sanguo/hero").Last());
        play.NothingThrown();
    }

    [Fact]
    public void ALostQunYingHuiFightShowsTheFormationThatBeatYouAndReplaysIt()
    {
        using Play play = Open("qunyinghui", ("sanguo/hero/main", File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo", "hero", "main.json"))
            .Replace("\"remainCount\": 0", "\"remainCount\": 1")));
        play.Do("click di");
        play.Do("click zhandou");
        play.Do("click TiaoGuoZhanDou");

        Assert.Equal("对方的锋矢阵克制了你的鹤翼阵", play.Label("UIForQYHFight/zhenfa_label"));
        Assert.False(play.Shows("UIForQYHFight/coin_Label"));
        Assert.True(play.Shows("UIForQYHFight/Item/shibai"));

        // Replaying the lost fight opens the battle scene again against the same opponent's
        // general.
        play.Do("click UIForQYHFight/huifang");
        Assert.Contains("== Battle ==", play.Screen);
        Assert.Equal("吕布", play.Label("VSYou/xingming"));
        play.NothingThrown();
    }

    [Fact]
    public void ALegionFightShowsTroopsGainedTheRecordAndLosses()
    {
        using Play play = Open("zhengba");
        play.Do("click di");
        play.Do("click zhandou");
        // A legion fight start carries only the opponent's id and no general ids.
        Assert.Equal("cmd=startBattle&playerId=10021", play.Sent("/sanguo/group").Last());
        play.Do("click TiaoGuoZhanDou");

        Assert.Equal("胜利! 获得兵力：450", play.Label("UIForJTFight/bingjia_label"));
        Assert.Equal("战绩：2胜0败", play.Label("UIForJTFight/zhanji_label"));
        Assert.Equal("受伤兵力：140", play.Label("UIForJTFight/jiuhui_label"));
        Assert.Equal("死亡兵力：60", play.Label("UIForJTFight/sunshi_label"));
        Assert.True(play.Shows("UIForJTFight/Item/wansheng"));
        Assert.Equal(9050, GamePlayer.Instance.users.sol_num);
        play.NothingThrown();
    }

    // A log the player defended: the visit goes to the attacker, once.
    [Fact]
    public void VisitingFromTheLegionLogGoesOnceToTheOtherSide()
    {
        using Play play = Open("zhengba");
        play.Do("click zhanbao");
        // baifang#2 is the second log entry; the visit request names the other side's id once and
        // at page 0.
        play.Do("click UIForJTZhanbao/baifang#2");

        Assert.Contains("== OtherCountry ==", play.Screen);
        Assert.Equal(new[] { "cmd=friendVisit&friend_id=10022&next_page=0" }, play.Sent("/sanguo/friend"));
    }
}
