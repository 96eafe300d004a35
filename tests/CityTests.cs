/*
 * Drives the game's city screen through a Play session and checks the panels, labels, toasts,
 * stored preferences and requests that follow. Most tests enter the city through
 * StartTests.EnterCity; a few pass replies that replace the shipped ones. City builds such a reply
 * from the shipped start360.json with some player values overwritten, and Opened finds a panel by
 * looking for a component of that type name among all engine objects. Each test ends by checking
 * that nothing threw, so a panel that opens but raises an exception still fails.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

// The city: every panel opens from a building or the HUD, resources bought with gold,
// settings, the gift-pack list, moving the view.
public class CityTests
{
    // The shipped city with some of the player's values changed (in users{} and, where Start has one, at the top level).
    static (string, string) City(params (string key, int value)[] changes)
    {
        // Parsed fresh on each call, so changes never carry over from one test to the next.
        JObject city = JObject.Parse(File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo", "start360.json")));
        foreach ((string key, int value) in changes)
        {
            // Assigning through the indexer adds the key to users if the shipped file lacks it.
            city["users"][key] = value;
            // The top level is only overwritten where Start already has the key, so no new
            // top-level field is ever added.
            if (city[key] != null)
                city[key] = value;
        }
        // The pair is a reply name and its JSON text, the same form the consumeGold test passes
        // beside it.
        return ("sanguo/start360", city.ToString());
    }

    static bool Opened(string rootClass)
    {
        // Matches on the bare type name without a namespace, so any component whose class has that
        // name counts as the panel being open.
        return EngineHost.AllObjects.Any(go => go.GetComponents<Component>().Any(c => c.GetType().Name == rootClass));
    }

    [Fact]
    public void TappingEachBuildingOpensItsPanel()
    {
        using Play play = StartTests.EnterCity();
        foreach ((string building, string panel) in new[] {
            ("Platform", "UIForDianJiangTai"), ("Goverment", "UIForGovernment"), ("FolkHouse", "UIForVillage"), ("Hospital", "UIForHospital"),
            ("Cropland", "UIForFarm"), ("Camp", "UIForBarrack"), ("DirllGround", "UIForJiaoChang"), ("CityWall", "UIForChengQiang"),
            ("ArrowTower", "UIForJianTa"), ("Strategy", "UIForStrategy"), ("Hotel", "UIForHotel"), ("Prison", "UIForLaoFang"),
            ("TreasureCave", "UIForCangbaodong"), ("JunJiYingBuild", "UIForJunJiYing") })
        {
            play.Do("tap " + building);
            Assert.True(Opened(panel), building + " opens " + panel);
            play.NothingThrown();
        }
        // Market, Smithy and Alliance should do nothing. The object count is taken before they are
        // tapped so that any panel or toast object they create shows up as a difference.
        int objects = EngineHost.AllObjects.Count();
        foreach (string building in new[] { "Market", "Smithy", "Alliance" })
            play.Do("tap " + building);
        Assert.Equal(objects, EngineHost.AllObjects.Count());
        play.NothingThrown();
    }

    [Fact]
    public void BelowLevel32ThePlatformOnlySaysWhenItOpens()
    {
        using Play play = StartTests.EnterCity(City(("level", 31)));
        play.Do("tap Platform");
        // The doubled spaces after toast are part of the screen text that play.Screen produces, so
        // the expected line must keep them.
        Assert.Contains("toast   \"点将台功能32级开启。\"", play.Screen);
        Assert.False(Opened("UIForDianJiangTai"));
        play.NothingThrown();
    }

    [Fact]
    public void EachHudButtonOpensItsPanel()
    {
        using Play play = StartTests.EnterCity();
        foreach ((string button, string panel) in new[] {
            ("chuzheng", "UIForChuZheng"), ("renwu", "UIForRenWu"), ("wujiang", "UIForWuJiang"), ("xinxi", "UIForXinXi"),
            ("baoguo", "UIForBaoGuo"), ("haoyou", "UIForFriend"), ("shangcheng", "UIForShop"), ("shezhi", "UIForSheZhi"),
            ("richang", "UIForShiJianShi"), ("touxiangkuang", "UIForWanjiaxinxi"), ("chongzi", "UIForVIPGroup") })
        {
            play.Do("click " + button);
            Assert.True(Opened(panel), button + " opens " + panel);
            play.NothingThrown();
        }
    }

    // The head was wired to a method of another spelling; it opens the player's information as its frame does.
    [Fact]
    public void TheHeadOpensThePlayersInformation()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click mianbanGroup/touxiang");
        Assert.True(Opened("UIForWanjiaxinxi"));
        // Opening the panel must also fetch its data, and only one request is expected.
        Assert.Single(play.Sent("/sanguo/master_information"));
        play.NothingThrown();
    }

    [Fact]
    public void TheNoticesClearTheirBadge()
    {
        using Play play = StartTests.EnterCity(City(("noticeStatus", 1)));
        Transform badge = GameObject.Find("UIMainForMyCountry/gonggao/tanhao").transform;
        // noticeStatus 1 makes the badge show at full scale; a scale of zero is how it is hidden.
        Assert.Equal(Vector3.one, badge.localScale);
        play.Do("click gonggao");
        Assert.True(Opened("UIForGongGao"));
        Assert.Equal(Vector3.zero, badge.localScale);
        Assert.Equal(0, GamePlayer.Instance.users.noticeStatus);
        play.NothingThrown();
    }

    // A level-up stores the helper flag; the next city opens the notices on their helper tab under GongGaoParent, once.
    [Fact]
    public void AStoredHelperOpensWithTheCityOnce()
    {
        using Play play = new Play();
        // The flag is keyed by the player's id and is set before the game starts, as a level-up
        // would leave it.
        PlayerPrefs.SetInt("Helper_10001", 1);
        // A new Play starts before the city, and two clicks on kaishiyouxi bring it into the city.
        play.Do("click kaishiyouxi");
        play.Do("click kaishiyouxi");
        Assert.NotNull(GameObject.Find("UIMainForMyCountry/GongGaoParent/UIForGongGao"));
        // The flag is reset to 0 after use, which is what keeps the helper tab from opening with
        // later cities.
        Assert.Equal(0, PlayerPrefs.GetInt("Helper_10001"));
        Assert.Equal(Vector3.zero, GameObject.Find("UIMainForMyCountry/gonggao/tanhao").transform.localScale);
        play.NothingThrown();
    }

    [Fact]
    public void ArmyOrdersBoughtWithGoldShowOnTheHud()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click xinxilanGroup/lingpai");
        // The daily limit and the used count come from the main query's reply, before anything is
        // bought.
        Assert.Equal("每天最多5次     1/5", play.Label("UIForMainRecource/Label_shiyong_cishu"));
        Assert.Equal("军令?", play.Label("UIForMainRecource/Label_neirong_1/DIYLabelParent/DIYText#3"));
        play.Do("click UIForMainRecource/queding");

        // These values follow from the shipped replies; the toast below shows an increase of 10
        // army orders.
        Assert.Equal("18", play.Label("LabelGroup/lingpai"));
        Assert.Equal("510", play.Label("LabelGroup/yuanbao"));
        Assert.Contains("toast   \"您已购买,军令增加了：10\"", play.Screen);
        Assert.False(play.Shows("UIForMainRecource"));
        // A purchase is two requests in order: main reads the price and limits, then add performs
        // the buy.
        Assert.Equal(new[] { "cmd=main&kind=1", "cmd=add&kind=1" }, play.Sent("/sanguo/consumeGold"));
        play.NothingThrown();
    }

    /// <summary>
    /// Case one has 9 gold against needGold 10; case two has Count 5 already at MaxCount 5. Each
    /// should stop after the main query.
    /// </summary>
    [Theory]
    [InlineData(9, 1, "Sorry,您的元宝不足！！")]
    [InlineData(520, 5, "你今天的次数已用光,请等到明天吧！")]
    public void NoGoldOrNoBuysLeftSendsNothing(int gold, int count, string toast)
    {
        using Play play = StartTests.EnterCity(City(("gold_num", gold)),
            ("sanguo/consumeGold/main.kind=2", "{ \"flag\": 1, \"needGold\": 10, \"BuyNum\": 10000, \"MaxCount\": 5, \"Count\": " + count + " }"));
        play.Do("click xinxilanGroup/yinliang");
        play.Do("click UIForMainRecource/queding");

        Assert.Contains("toast   \"" + toast + "\"", play.Screen);
        Assert.False(play.Shows("UIForMainRecource"));
        Assert.Equal(new[] { "cmd=main&kind=2" }, play.Sent("/sanguo/consumeGold"));
        // The silver label keeps its shipped value, proving that nothing was added.
        Assert.Equal("12W", play.Label("LabelGroup/yinliang"));
        play.NothingThrown();
    }

    // Healing the wounded with gold lowers them and adds the healed to the soldiers.
    [Fact]
    public void HealedWoundedJoinTheSoldiers()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click xinxilanGroup/shangyuan");
        Assert.Equal("伤员?", play.Label("UIForMainRecource/Label_neirong_1/DIYLabelParent/DIYText#3"));
        play.Do("click UIForMainRecource/queding");

        Assert.Equal("20", play.Label("LabelGroup/shangyuan"));
        Assert.Equal("8700", play.Label("LabelGroup/shibing"));
        Assert.Contains("toast   \"您已购买,伤病减少了：100\"", play.Screen);
        Assert.Equal(new[] { "cmd=main&kind=6", "cmd=add&kind=6" }, play.Sent("/sanguo/consumeGold"));
        play.NothingThrown();
    }

    [Fact]
    public void WithNoWoundedTheHospitalBuySaysSo()
    {
        using Play play = StartTests.EnterCity(City(("injured_num", 0)));
        play.Do("click xinxilanGroup/shangyuan");
        Assert.Contains("toast   \"太Cool了，你已经没有伤兵了！\"", play.Screen);
        // The check happens before any request, so not even the main query goes out.
        Assert.Empty(play.Sent("/sanguo/consumeGold"));
        play.NothingThrown();
    }

    [Fact]
    public void MusicAndEffectsTurnedOffInTheSettingsStop()
    {
        using Play play = StartTests.EnterCity();
        AudioSource music = GameObject.Find("AudioManager_Music/main_interface_music").GetComponent<AudioSource>();
        AudioSource click = GameObject.Find("AudioManager_SoundEffect/Button_click").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        play.Do("click shezhi");
        // The click sound still plays here because sound effects are on when the panel opens.
        Assert.True(click.isPlaying);
        play.Do("click YinYueItem/kai");
        play.Do("click YinXiaoItem/kai");
        play.Do("click UIForSheZhi/queding");

        Assert.Equal("guan", PlayerPrefs.GetString("yinyue"));
        Assert.Equal("guan", PlayerPrefs.GetString("yinxiao"));
        // The picture setting was not touched, so confirming writes its default alongside the two
        // changed keys.
        Assert.Equal("kai", PlayerPrefs.GetString("huazhi"));
        Assert.False(music.isPlaying);
        Assert.False(Opened("UIForSheZhi"));
        play.Do("click shezhi");
        // Opening the settings again is the first click after effects were turned off, so its
        // sound must stay silent.
        Assert.False(click.isPlaying);
        Assert.True(play.Shows("YinYueItem/guan"));
        Assert.False(play.Shows("YinYueItem/kai"));
        play.NothingThrown();
    }

    [Fact]
    public void SettingsClosedWithoutConfirmingStoreNothing()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click shezhi");
        play.Do("click YinXiaoItem/kai");
        play.Do("click UIForSheZhi/guanbi");
        Assert.False(Opened("UIForSheZhi"));
        // Toggling alone stores nothing; only queding writes the preferences.
        Assert.False(PlayerPrefs.HasKey("yinxiao"));
        play.NothingThrown();
    }

    [Fact]
    public void TheGiftPacksCountDownAndOpen()
    {
        using Play play = StartTests.EnterCity();
        // Only the hour and minutes are checked, so the seconds the countdown has already run do
        // not matter.
        Assert.StartsWith("00:59:", play.Label("xsdlbContainer/needtimein"));
        foreach ((string container, string panel, string sent) in new[] {
            ("czdlbContainer", "UIForVipGift", "/sanguo/pay_gift"), ("djdlbContainer", "UIForLevelGift", "/sanguo/level_gift"),
            ("xsdlbContainer", "UIForNewGift", null) })
        {
            play.Do("click " + container + "/btn");
            Assert.True(Opened(panel), container + " opens " + panel);
            // The new-player pack opens without a request, so there is nothing to count for it.
            if (sent != null)
                Assert.Single(play.Sent(sent));
            play.NothingThrown();
        }
        // The panel shows the same countdown as the container it was opened from.
        Assert.Contains("00:59:", play.Label("UIForNewGift/needtimein"));
    }

    [Fact]
    public void PacksAlreadyTakenAreDropped()
    {
        using Play play = StartTests.EnterCity(City(("xsdlb", 1), ("djdlb", 1)));
        // A value of 1 marks a pack as taken, and its container is then hidden entirely.
        Assert.False(play.Shows("xsdlbContainer"));
        Assert.False(play.Shows("djdlbContainer"));
        Assert.True(play.Shows("czdlbContainer/btn"));
        play.NothingThrown();
    }

    [Fact]
    public void DraggingTheGroundMovesTheViewAndTheWheelZooms()
    {
        using Play play = StartTests.EnterCity();
        Transform lookPoint = GameObject.Find("CameraLookPoint").transform;
        Vector3 start = lookPoint.position;
        play.Do("drag -200 0");
        // A drag to the left moves the view right by 10 units per 640 pixels: 200 pixels gives 200
        // × 10 / 640 = 3.125 units.
        Assert.Equal(start.x + 200f * 10f / 640f, lookPoint.position.x, 3);
        Assert.Equal(start.y, lookPoint.position.y, 3);
        play.Do("drag -2000 0");
        // A further 2000 pixels would add 31.25 units, but x stops at 5, which is the edge the
        // view is held to.
        Assert.Equal(5f, lookPoint.position.x, 3);
        // A drag with only one number is rejected with its usage text instead of moving the view.
        Assert.StartsWith("usage: drag DX DY\n", play.Do("drag 5"));

        float z = Camera.main.transform.position.z;
        play.Do("wheel 0.5");
        // The wheel amount moves the camera along z one for one: 0.5 gives exactly z + 0.5.
        Assert.Equal(z + 0.5f, Camera.main.transform.position.z, 3);
        // Engine exceptions are checked directly here instead of through NothingThrown.
        Assert.Empty(EngineHost.Exceptions);
    }
}
