/*
 * End-to-end tests of visiting another player's city. Each test starts a Play session through
 * StartTests.EnterCity, optionally overriding some server replies, and drives it with textual tap,
 * click and wait commands. It then checks the screen dump, labels, toasts, the query strings sent
 * to each endpoint and the fields of GamePlayer.Instance. Shipped and Changed derive an override
 * from the default reply file, so a test can alter one field and keep the rest. Every Play is
 * disposed by using, and every test ends with NothingThrown.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Visiting another player's city: the OtherCountry scene.
public class VisitTests
{
    /// <summary>
    /// The path is relative to GameServer.DefaultRepliesDir without the extension, e.g.
    /// "sanguo/friend/friendVisit" reads sanguo/friend/friendVisit.json.
    /// </summary>
    static string Shipped(string path)
    {
        return File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, path + ".json"));
    }

    static (string, string) Changed(string path, string key, string value)
    {
        // The multiline regex finds a line of leading spaces, then "key": and the value up to the
        // next comma or line end. Group 1 keeps the indent and key, and only the first match is
        // replaced. For example, a line  "heartnum": 3, becomes  "heartnum": 5, when value is "5".
        // The value goes in raw, so a string value must carry its own quotes.
        return (path, new Regex("^( *\"" + key + "\": )[^,\n]+", RegexOptions.Multiline).Replace(Shipped(path), "${1}" + value, 1));
    }

    static bool Toast(Play play, string text)
    {
        // Matches the dump's toast line, with three spaces and a quoted text, exactly, so a
        // leading space in text must be given too.
        return play.Screen.Contains("toast   \"" + text + "\"");
    }

    // The prisoner of the first cell, 曹孟德 (10002), visited from the prison.
    static Play VisitPrisoner(params (string path, string json)[] own)
    {
        // Entering the city and then opening the first prison cell's visit button lands on the
        // OtherCountry scene for 10002.
        Play play = StartTests.EnterCity(own);
        play.Do("tap Prison");
        play.Do("click Button_FangWen");
        return play;
    }

    // A card of the catch-slaves list (孙仲谋 10003, 袁本初 10004) or, with the enemies tab, of the enemies (曹孟德, 董仲颖, 马寿成 10006).
    static Play VisitFromList(bool enemies, int card, params (string path, string json)[] own)
    {
        Play play = StartTests.EnterCity(own);
        play.Do("tap Prison");
        play.Do("click 2haolaofanghui");
        play.Do("click Buttonzhuanuli");
        if (enemies)
            play.Do("click ButtonChouRen");
        // The "#" suffix picks the card-th button of that name, counting from 1: (false, 1) visits
        // 10003, (false, 2) visits 10004 and (true, 3) visits 10006.
        play.Do("click Button_ZhanLing#" + card);
        return play;
    }

    [Fact]
    public void VisitingThePrisonerShowsTheOwnersCity()
    {
        using Play play = VisitPrisoner();

        Assert.Contains("== OtherCountry ==", play.Screen);
        // Single() proves entering the visit sends exactly one friend request, with page 0 for the
        // city itself.
        Assert.Equal("cmd=friendVisit&friend_id=10002&next_page=0", play.Sent("/sanguo/friend").Single());
        Assert.Equal("曹孟德", play.Label("LabelGroup/xingming"));
        Assert.Equal("30", play.Label("LabelGroup/LV"));
        Assert.Equal("校尉", play.Label("LabelGroup/chenghao"));
        Assert.True(play.Shows("zhenyingItem/hu"));
        Assert.Equal("3/5", play.Label("hongxin_Label"));
        Assert.Equal("Lv.7", play.Label("3DLabelCamera/NongTian"));
        Assert.Equal("Lv.9", play.Label("3DLabelCamera/GuanFu"));
        Assert.Equal("00:29:59", play.Label("3DLabelCamera/NongTian_Product"));
        Assert.True(play.Shows("3DLabelCamera/baixing/shou"));
        Assert.False(play.Shows("3DLabelCamera/GuanFu_Fight"));
        play.NothingThrown();
    }

    [Fact]
    public void AProducingFarmIsSpedUpAndAFinishedHouseRobbedWhileAnIdleCampDoesNothing()
    {
        using Play play = VisitPrisoner();
        play.Do("tap Cropland");

        // The visited farm is building_id 1 and the house is building_id 2, both sent with the
        // owner's friend_id.
        Assert.Equal("cmd=friendSpeedUp&friend_id=10002&building_id=1", play.Sent("/sanguo/friend").Last());
        Assert.True(Toast(play, "您为好友加速300秒"));
        // The speed-up raises the hearts from 3/5 to 4/5.
        Assert.Equal("4/5", play.Label("hongxin_Label"));
        play.Do("tap FolkHouse");

        Assert.Equal("cmd=friendSteal&friend_id=10002&building_id=2", play.Sent("/sanguo/friend").Last());
        Assert.True(Toast(play, "您从好友家成功偷取人口120"));
        play.Do("tap Camp");

        // Three requests are visit, speed-up and steal, so tapping the idle camp sends nothing.
        Assert.Equal(3, play.Sent("/sanguo/friend").Length);
        play.NothingThrown();
    }

    [Fact]
    public void PreviousNextAndRefreshVisitOtherCitiesAndHuichengGoesHome()
    {
        using Play play = VisitPrisoner();
        // Each navigation sends the id of the city currently shown plus a direction. Left sends 1,
        // Right sends -1 and refresh sends 0, so the Right after Left carries 10007, the city
        // reached by Left.
        play.Do("click UIMainForOtherCountry/Left");

        Assert.Equal("cmd=friendVisit&friend_id=10002&next_page=1", play.Sent("/sanguo/friend").Last());
        Assert.Equal("孙伯符", play.Label("LabelGroup/xingming"));
        // The truce shown over the government makes the tap below only toast instead of opening
        // UIForOtherGov.
        Assert.StartsWith("免战时间: 00:59:", play.Label("3DLabelCamera/GuanFu_Fight"));
        play.Do("tap Goverment");

        Assert.True(Toast(play, " 免战中,请稍等"));
        Assert.False(play.Shows("UIForOtherGov"));
        play.Do("click UIMainForOtherCountry/Right");

        Assert.Equal("cmd=friendVisit&friend_id=10007&next_page=-1", play.Sent("/sanguo/friend").Last());
        Assert.Equal("马寿成", play.Label("LabelGroup/xingming"));
        play.Do("click UIMainForOtherCountry/shuaxin");

        Assert.Equal("cmd=friendVisit&friend_id=10006&next_page=0", play.Sent("/sanguo/friend").Last());
        play.Do("click haoyou");

        // Index 4 is the fifth friend request, after visit, Left, Right and refresh.
        Assert.Equal("cmd=friendView&page_no=1&page_size=8", play.Sent("/sanguo/friend")[4]);
        Assert.True(play.Shows("UIMainForOtherCountry/UIForFriend/guanbi"));
        play.Do("click huicheng");

        Assert.Contains("== MyCountry ==", play.Screen);
        // start360 was sent twice, once on entering the city and once on going home through
        // huicheng.
        Assert.Equal(2, play.Sent("/sanguo/start360").Length);
        play.NothingThrown();
    }

    [Fact]
    public void TheFriendChestOpensOnlyWithFullHearts()
    {
        using (Play play = VisitPrisoner())
        {
            // With 3/5 hearts the chest button is disabled and tishi only toasts.
            Assert.Contains("OthermianbanGroup/baoxiang (disabled)", play.Screen);
            play.Do("click tishi");
            Assert.True(Toast(play, "红心还没满哟,快去与基友互动吧！"));
        }
        // Setting heartnum to 5 in the visit reply fills the hearts. Opening the chest then sends
        // friend_Openbox and empties the counter to 0/5.
        using (Play play = VisitPrisoner(Changed("sanguo/friend/friendVisit", "heartnum", "5")))
        {
            play.Do("click OthermianbanGroup/baoxiang");

            Assert.Equal("cmd=friend_Openbox", play.Sent("/sanguo/friend").Last());
            Assert.Equal("铜币 x5000", play.Label("UIForBaoxiang/jinengming_Label"));
            Assert.Equal("0/5", play.Label("hongxin_Label"));
            play.NothingThrown();
        }
    }

    [Fact]
    public void OccupyingAnUnguardedGovernmentPutsMyNameOnIt()
    {
        using Play play = VisitPrisoner();
        play.Do("tap Goverment");

        Assert.Equal("你确定要占领曹孟德的领地,占领后可得到一定量的铜币", play.Label("UIForOtherGov/drs_Label"));
        // zhencha is disabled for an unguarded government; zhanling then chuzheng occupies it.
        Assert.Contains("UIForOtherGov/zhencha (disabled)", play.Screen);
        play.Do("click zhanling");
        play.Do("click chuzheng");

        // sta=0 marks an occupation, while a challenge sends sta=1 with the same gid.
        Assert.Equal("cmd=occupy&gid=1001&uid=10002&sta=0", play.Sent("/sanguo/government").Single());
        Assert.Contains("== OtherCountry ==", play.Screen);
        Assert.False(play.Shows("UIForOtherGov"));
        Assert.Equal("刘玄德", play.Label("wujiang/zhanlingrenname"));
        // A successful occupation leaves MyOccuPied at 1.
        Assert.Equal(1, GamePlayer.Instance.other.MyOccuPied);
        play.NothingThrown();
    }

    [Fact]
    public void MyOwnTruceIsGivenUpOnlyAfterAsking()
    {
        using Play play = VisitPrisoner(Changed("sanguo/start360", "truce_end", "3600"));
        play.Do("tap Goverment");
        play.Do("click zhanling");
        play.Do("click chuzheng");

        Assert.Equal("你正处于免战状态，继续出征将取消免战状态？", play.Label("UIForOtherSure_Group/tishi_Label"));
        Assert.Empty(play.Sent("/sanguo/government"));
        play.Do("click UIForOtherSure_Group/queding");

        Assert.Equal("cmd=occupy&gid=1001&uid=10002&sta=0", play.Sent("/sanguo/government").Single());
        play.NothingThrown();
    }

    [Fact]
    public void ARefusedOccupationSaysWhy()
    {
        using Play play = VisitPrisoner(("sanguo/government/occupy", "{ \"flag\": 0, \"reason\": \"7\" }"));
        play.Do("tap Goverment");
        play.Do("click zhanling");
        play.Do("click chuzheng");

        Assert.True(Toast(play, "牢笼数已满!"));
        Assert.Equal(0, GamePlayer.Instance.other.MyOccuPied);
        play.NothingThrown();
    }

    [Fact]
    public void ChallengingTheGMCityFightsInTheBattleAndComesBackHere()
    {
        using Play play = VisitFromList(false, 2);
        play.Do("tap Goverment");

        Assert.Equal("你确定要挑战GM吗?", play.Label("UIForOtherGov/drs_Label"));
        play.Do("click tiaozhan");
        play.Do("click chuzheng");

        Assert.Equal("cmd=occupy&gid=1001&uid=10004&sta=1", play.Sent("/sanguo/government").Single());
        Assert.Contains("== Battle ==", play.Screen);
        Assert.Equal("刘备", play.Label("VSZuo/xingming"));
        // Waiting 60 seconds ends the battle and returns to the visited city with the result panel
        // open.
        play.Do("wait 60");

        Assert.Contains("== OtherCountry ==", play.Screen);
        Assert.Equal("袁本初", play.Label("LabelGroup/xingming"));
        Assert.Equal("伤兵：120", play.Label("UIForFightRes/shangbing_Label"));
        Assert.True(play.Shows("UIForFightRes/Item/xiaosheng"));
        play.Do("click UIForFightRes/tuichu");

        // Leaving the result panel clears IsFight.
        Assert.False(GamePlayer.Instance.other.IsFight);
        play.NothingThrown();
    }

    // 关云长 (20001), visited from the friends list, is held by 曹孟德 (10002).
    [Fact]
    public void RescuingAFriendsOccupiedCityFreesItsGovernment()
    {
        using Play play = StartTests.EnterCity();
        // Friend card 2 is 关云长 (20001), opened with fangwen.
        play.Do("click haoyou");
        play.Do("click UIForFriend_Haoyouka_Group/button#2");
        play.Do("click fangwen");
        play.Do("tap Goverment");

        Assert.Equal("是否要解救关云长的领地", play.Label("UIForOtherGov/drs_Label"));
        play.Do("click jiejiu");
        play.Do("click chuzheng");

        // The rescue names the holder 10002 as userEnemy_id and the held general 1001 as
        // protect_gene.
        Assert.Equal("cmd=friendRescue&friend_id=20001&userEnemy_id=10002&protect_gene=1001", play.Sent("/sanguo/friend").Last());
        Assert.Contains("== Battle ==", play.Screen);
        play.Do("wait 60");

        Assert.Contains("== OtherCountry ==", play.Screen);
        Assert.Equal("伤兵：90", play.Label("UIForFightRes/shangbing_Label"));
        // A won rescue sets government_Protect_status to 0 and hides the occupier's name.
        Assert.Equal(0, GamePlayer.Instance.other.government_Protect_status);
        Assert.False(play.Shows("3DLabelCamera/wujiang/zhanlingrenname"));
        play.NothingThrown();
    }

    [Fact]
    public void TheTaxOfACityIOccupyIsCollectedWhenDue()
    {
        using Play play = VisitFromList(true, 3);

        Assert.Equal("马寿成", play.Label("LabelGroup/xingming"));
        Assert.True(play.Shows("3DLabelCamera/yinliang/shou"));
        play.Do("tap Goverment");

        Assert.Equal("cmd=getSlaveCoin&slaveID=10006", play.Sent("/sanguo/government").Single());
        Assert.True(Toast(play, "税收铜币3000"));
        Assert.False(play.Shows("3DLabelCamera/yinliang/shou"));
        play.NothingThrown();
    }

    [Fact]
    public void BeforeTheTaxIsDueTheOccupiedCityPanelShowsItsCountsAndReleasesTheGeneral()
    {
        using Play play = VisitFromList(false, 1);
        play.Do("tap Goverment");

        Assert.Equal("cmd=slaveGovernment&slaveId=10003", play.Sent("/sanguo/government").Single());
        Assert.Equal("6/10", play.Label("UIForOtherGov_Group/shuishoucishu_Label"));
        Assert.Equal("刘玄德  占领  孙仲谋 中", play.Label("UIForOtherGov_Group/zhanling_Label"));
        Assert.Equal("门牌号：10003", play.Label("UIForOtherGov_Group/menpaihao_Label"));
        play.Do("click shifang");

        Assert.Equal("你确定要放弃孙仲谋的主城吗？", play.Label("UIForOtherSure_Group/tishi_Label"));
        play.Do("click UIForOtherSure_Group/queding");

        // Confirming shifang sends unprotect, closes the panel and drops MyOccuPied to 0.
        Assert.Equal("cmd=unprotect&gid=302", play.Sent("/sanguo/government").Last());
        Assert.True(Toast(play, "关羽获得240经验"));
        Assert.False(play.Shows("UIForOtherGov_Group"));
        Assert.Equal(0, GamePlayer.Instance.other.MyOccuPied);
        play.NothingThrown();
    }

    [Fact]
    public void TheGarrisonIsReplacedWithAnotherGeneral()
    {
        using Play play = VisitFromList(false, 1);
        play.Do("tap Goverment");
        // huanfang then chuzheng sends protect for gid 1001 on 10003 and sets generalName to the
        // new general.
        play.Do("click huanfang");
        play.Do("click chuzheng");

        Assert.Equal("cmd=protect&gid=1001&uid=10003", play.Sent("/sanguo/government").Last());
        Assert.True(Toast(play, "赵云获得120经验"));
        Assert.Equal("关羽", GamePlayer.Instance.other.generalName);
        Assert.False(play.Shows("UIForOtherGov_Group"));
        play.NothingThrown();
    }

    [Fact]
    public void TheTaxIsSpedUpForGoldOrWithTooLittleGoldThePayPanelOpensUnpaid()
    {
        using (Play play = VisitFromList(false, 1))
        {
            play.Do("tap Goverment");
            play.Do("click jiasushuishou");

            Assert.Equal("你确定要花费10元宝加速税收吗？", play.Label("UIForOtherSure_Group/tishi_Label"));
            // Confirming the speed-up sends clickSCGold and brings the due-tax icon back.
            play.Do("click UIForOtherSure_Group/queding");

            Assert.Equal("cmd=clickSCGold&slaveId=10003", play.Sent("/sanguo/government").Last());
            Assert.False(play.Shows("UIForOtherGov_Group"));
            Assert.True(play.Shows("3DLabelCamera/yinliang/shou"));
            play.NothingThrown();
        }
        // Overriding slaveSpeedUpPress with needGold 1000 makes the confirm ask to top up.
        // Confirming opens UIForPay and sends no clickSCGold, and gold_num is left at 520.
        using (Play play = VisitFromList(false, 1, ("sanguo/government/slaveSpeedUpPress", "{ \"flag\": 1, \"needGold\": 1000 }")))
        {
            play.Do("tap Goverment");
            play.Do("click jiasushuishou");

            Assert.Equal("元宝不足是否进行充值？", play.Label("UIForOtherSure_Group/tishi_Label"));
            play.Do("click UIForOtherSure_Group/queding");

            Assert.True(play.Shows("UIForOtherSure_Group/UIForPay/queding"));
            Assert.DoesNotContain("cmd=clickSCGold&slaveId=10003", play.Sent("/sanguo/government"));
            Assert.Equal(520, GamePlayer.Instance.users.gold_num);
            play.NothingThrown();
        }
    }
}
