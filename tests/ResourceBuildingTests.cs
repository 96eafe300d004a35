/*
 * Drives the four resource buildings (Cropland, FolkHouse, Hospital and Camp) through Play
 * commands in an entered city. The tests check the upgrade panel, the timed upgrade and its
 * finish, gold speed-ups, and each building's production cycle. A production cycle is a press on a
 * training card, then status 2 while a short addTime runs, then a tap that collects the result.
 * Each test lays its own server answers over the defaults for the request paths it needs to bend,
 * and it can replace an answer mid-test because the server reads the file on each request. Checks
 * combine the rendered screen, the recorded request bodies and the fields of GamePlayer.Instance.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Farm (Cropland), folk houses (FolkHouse), hospital and barracks (Camp): status, upgrade and its finish,
// gold speed-ups, production and harvest.
public class ResourceBuildingTests
{
    // What a real server answers to a finish request sent before the upgrade's time is up.
    const string NotYet = "{ \"flag\": 0, \"remainTime\": 120 }";

    /// <summary>
    /// Counts the screen lines whose path ends in the given path, with or without a #n suffix.
    /// Unlike Play.Shows, at least one "/" must come before the path.
    /// </summary>
    static int Count(Play play, string path)
    {
        return Regex.Matches(play.Screen, "^\\w+ +.*/" + Regex.Escape(path) + "(#\\d+)?( |$)", RegexOptions.Multiline).Count;
    }

    // The upgrade arrows the buildings put up beside the template under the 3D label camera.
    static int Arrows()
    {
        // Children of the 3D label camera named shengjidonghua..., minus one for the template that
        // stays there, so it is 0 with no building upgrading and 1 with one.
        return GameObject.Find("3DLabelForMyCountry/3DLabelCamera").transform.Cast<Transform>().Count(t => t.name.StartsWith("shengjidonghua")) - 1;
    }

    [Fact]
    public void TappingTheFarmShowsWhatTheNextLevelNeeds()
    {
        using Play play = StartTests.EnterCity();
        play.Do("tap Cropland");

        // The farm is at level 9; the next level needs government level 10 and 15000 coins, shown
        // green because the player has enough.
        Assert.Equal("9", play.Label("UIForFarm/GlobalGroup/label_Lv"));
        Assert.Equal("10", play.Label("Normal/label_dengjinum"));
        Assert.Equal("15000", play.Label("Normal/label_tongbinum"));
        Assert.True(play.Shows("Normal/shengji"));
        Assert.Equal(CLUILabel.Enum_NormalColor.Green, GameObject.Find("Normal/label_tongbinum").GetComponent<CLUILabel>().NormalColor);
        Assert.Equal(10, GamePlayer.Instance.farm.needGovernmentLevel);
        // Opening the panel sends only main; nothing else is requested.
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/farm"));
        play.NothingThrown();
    }

    [Fact]
    public void TooFewCoinsDisableTheUpgradeAndItsButtonSendsNothing()
    {
        using Play play = StartTests.EnterCity(("sanguo/farm/main",
            "{ \"flag\": 1, \"needLevel\": 10, \"needCoin\": 128001, \"curLevel\": 10, \"curCoin\": 128000, \"curFarmLevel\": 9, \"getFood\": 1200 }"));
        play.Do("tap Cropland");
        // The disabled upgrade button is pressed anyway and must send nothing.
        play.Do("click shengji");

        Assert.Contains("Normal/shengji (disabled)", play.Screen);
        Assert.Contains("Normal/tongbipanding (disabled)", play.Screen);
        Assert.DoesNotContain("Normal/dengjipanding (disabled)", play.Screen);
        // The coin label turns to the Hong color and the farm status stays 0.
        Assert.Equal(CLUILabel.Enum_NormalColor.Hong, GameObject.Find("Normal/label_tongbinum").GetComponent<CLUILabel>().NormalColor);
        Assert.Equal(0, GamePlayer.Instance.farm.status);
        Assert.Equal(new[] { "cmd=main" }, play.Sent("/sanguo/farm"));
        play.NothingThrown();
    }

    // The farm reads the top level from reason 5 (an int reason over the base string one), the others from ismaxlevel.
    [Fact]
    public void AtTheTopLevelThePanelSaysSoAndHidesTheUpgrade()
    {
        using Play play = StartTests.EnterCity(("sanguo/farm/main", "{ \"flag\": 0, \"reason\": 5, \"getFood\": 1200 }"),
            ("sanguo/house/main", "{ \"flag\": 0, \"ismaxlevel\": 1, \"getPop\": 300 }"));
        play.Do("tap Cropland");
        // The farm's reason 5 and the house's ismaxlevel 1 both lead to the same top-level text.
        Assert.Equal("该建筑物已满级，不可升级!", play.Label("UIForFarm/ObjectItem/Normal/label_lvmax"));
        Assert.False(play.Shows("Normal/shengji"));
        Assert.False(play.Shows("Normal/label_tongbinum"));

        play.Do("click UIForFarm/GlobalGroup/guanbi");
        play.Do("tap FolkHouse");
        Assert.Equal("该建筑物已满级，不可升级!", play.Label("UIForHouse/ObjectItem/Normal/label_lvmax"));
        Assert.False(play.Shows("Normal/shengji"));
        // At the top level the house still offers training; only the upgrade is hidden.
        Assert.True(play.Shows("Normal/xunlian"));
        play.NothingThrown();
    }

    // The building's own Update sends the finish once the time is up; a "not yet" answer keeps the upgrade going.
    [Fact]
    public void AnUpgradeIsFinishedByTheBuildingWhenItsTimeIsUp()
    {
        using Play play = StartTests.EnterCity(("sanguo/barrack/raiseCountTimeComplete", NotYet));
        // After the upgrade press the barracks is at status 1, coins drop to 118000 and the
        // deadline is 110 to 120 s ahead, matching the 120 s remainTime.
        play.Do("tap Camp");
        play.Do("click shengji");
        Assert.Equal(1, GamePlayer.Instance.barrack.status);
        Assert.Equal(118000, GamePlayer.Instance.users.coin_num);
        Assert.InRange(GamePlayer.Instance.barrack.cd_time - Time.realtimeSinceStartup, 110, 120);

        play.Do("tap Camp");
        // Reopening during the upgrade shows the remaining time, roughly 1:5x, and the gold
        // speed-up button; one upgrade arrow is up.
        Assert.StartsWith("升级中00:01:5", play.Label("Normal/label_shengqitime"));
        Assert.True(play.Shows("Normal/jiaxushengji"));
        Assert.Equal(1, Arrows());
        play.Do("click UIForBarrack/GlobalGroup/guanbi");

        // The answer is switched to success before the wait, since the server reads the reply file
        // at the next request.
        play.Reply("sanguo/barrack/raiseCountTimeComplete",
            "{ \"flag\": 1, \"needLevel\": 9, \"needCoin\": 11500, \"curLevel\": 10, \"curCoin\": 118000, \"curBarrackLevel\": 8, \"getSol\": 170, \"remainTime\": 0 }");
        // After 120 s the building sends the finish itself; level, status and needCoin come from
        // the reply, and the arrow is removed.
        play.Do("wait 120");
        Assert.Equal(8, GamePlayer.Instance.barrack.level);
        Assert.Equal(0, GamePlayer.Instance.barrack.status);
        Assert.Equal(11500, GamePlayer.Instance.barrack.needCoin);
        Assert.Equal("LV.8", play.Label("3DLabelCamera/BingYing"));
        Assert.Equal(0, Arrows());
        Assert.Equal("cmd=raiseCountTimeComplete", play.Sent("/sanguo/barrack").Last());
        play.NothingThrown();
    }

    [Fact]
    public void GoldFinishesAnUpgradeAtOnce()
    {
        using Play play = StartTests.EnterCity(("sanguo/hospital/raiseCountTimeComplete", NotYet));
        play.Do("tap Hospital");
        play.Do("click shengji");
        play.Do("tap Hospital");
        play.Do("click jiaxushengji");
        // The confirmation shows the cost in its second DIY text and the purpose in its third.
        Assert.Equal("15", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#2"));
        Assert.Equal("元宝来缩短升级等待时间", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#3"));

        // Confirming ends the upgrade at once: gold falls to 505, the level becomes 7, status and
        // cd_time go to 0, and the panel closes.
        play.Do("click queding");
        Assert.Equal(505, GamePlayer.Instance.users.gold_num);
        Assert.Equal(7, GamePlayer.Instance.hospital.level);
        Assert.Equal(0, GamePlayer.Instance.hospital.status);
        Assert.Equal(0, GamePlayer.Instance.hospital.cd_time);
        Assert.Equal("505", play.Label("LabelGroup/yuanbao"));
        Assert.Equal("LV.7", play.Label("3DLabelCamera/YiGuan"));
        Assert.False(play.Shows("UIForHospital"));
        Assert.Equal(2, play.Sent("/sanguo/hospital").Count(b => b == "cmd=raisePress"));
        Assert.Equal("cmd=speedRaiseUp", play.Sent("/sanguo/hospital").Last());
        play.NothingThrown();
    }

    [Fact]
    public void TheFarmPlantsFoodAndATapHarvestsIt()
    {
        using Play play = StartTests.EnterCity(("sanguo/farm/addSubPress", "{ \"flag\": 1, \"addTime\": 5, \"curCoin\": 123000, \"speedGold\": 10 }"));
        play.Do("tap Cropland");
        play.Do("click xunlian");
        // Six planting cards, three of them carrying a state mark.
        Assert.Equal(6, Count(play, "UIXunLianKaForNongTian/xunlian"));
        Assert.Equal("种植数量：6500", play.Label("UIXunLianKaForNongTian/xunlianshuliang#2"));
        Assert.Equal(3, Count(play, "UIXunLianKaForNongTian/state"));

        // The second card sends kind=2; status 2 marks production, and the city label counts down
        // from under 5 seconds.
        play.Do("click UIXunLianKaForNongTian/xunlian#2");
        Assert.Equal("cmd=addSubPress&kind=2", play.Sent("/sanguo/farm").Last());
        Assert.Equal(2, GamePlayer.Instance.farm.status);
        Assert.Equal(123000, GamePlayer.Instance.users.coin_num);
        Assert.StartsWith("00:00:0", play.Label("3DLabelCamera/NongTian_product"));

        // Once the time is up the ready icon is scaled to one and the countdown label is gone.
        play.Do("wait 5");
        Assert.Equal(Vector3.one, GameObject.Find("3DLabelCamera/NongtianIcon").transform.localScale);
        Assert.False(play.Shows("3DLabelCamera/NongTian_product"));
        // The harvest tap shows the food gained, hides the icon again, raises food to 57200,
        // resets status to 0 and sends addQuantity.
        play.Do("tap Cropland");
        Assert.Contains("toast   \"恭喜你，获得了1200粮食!\"", play.Screen);
        Assert.Equal(Vector3.zero, GameObject.Find("3DLabelCamera/NongtianIcon").transform.localScale);
        Assert.Equal(57200, GamePlayer.Instance.users.food_num);
        Assert.Equal(0, GamePlayer.Instance.farm.status);
        Assert.Equal("cmd=addQuantity", play.Sent("/sanguo/farm").Last());
        play.NothingThrown();
    }

    // Locked house cards are disabled: pressing one sends nothing.
    [Fact]
    public void TheHousesTakeFoodForPopulationAndATapGathersIt()
    {
        using Play play = StartTests.EnterCity(("sanguo/house/addSubPress", "{ \"flag\": 1, \"addTime\": 5, \"curFood\": 55800, \"speedGold\": 8 }"));
        play.Do("tap FolkHouse");
        play.Do("click xunlian");
        Assert.Equal(4, Count(play, "UIXunLianKaForMinJu/xunlian"));
        Assert.Equal("粮草：1000", play.Label("UIXunLianKaForMinJu/food#2"));
        Assert.Contains("UIXunLianKaForMinJu/xunlian#3 (disabled)", play.Screen);

        // Only main and the card list's addPress are recorded, which proves the disabled third
        // card sent nothing.
        play.Do("click UIXunLianKaForMinJu/xunlian#3");
        Assert.Equal(new[] { "cmd=main", "cmd=addPress" }, play.Sent("/sanguo/house"));

        // The first card sends kind=1; food drops to the reply's curFood straight away.
        play.Do("click UIXunLianKaForMinJu/xunlian");
        Assert.Equal("cmd=addSubPress&kind=1", play.Sent("/sanguo/house").Last());
        Assert.Equal(2, GamePlayer.Instance.house.status);
        Assert.Equal(55800, GamePlayer.Instance.users.food_num);

        play.Do("wait 5");
        // The gathering tap adds 300 population, giving 3500 in both the player data and the top
        // label.
        play.Do("tap FolkHouse");
        Assert.Contains("获得了300人口", play.Screen);
        Assert.Equal(3500, GamePlayer.Instance.users.pop_num);
        Assert.Equal("3500", play.Label("LabelGroup/baixing"));
        Assert.Equal(0, GamePlayer.Instance.house.status);
        play.NothingThrown();
    }

    // Cards past addKind/2 carry a mark: coinstate for an even addKind (coins short), the other mark for an odd one.
    [Fact]
    public void TheHospitalHealsTheWoundedAndATapReturnsThemAsSoldiers()
    {
        using Play play = StartTests.EnterCity(("sanguo/hospital/addSubPress", "{ \"flag\": 1, \"addTime\": 5, \"curCoin\": 127500, \"curInjured\": 100 }"));
        play.Do("tap Hospital");
        play.Do("click xunlian");
        Assert.Equal(5, Count(play, "UIXunLianKaForYiGuan/xunlian"));
        Assert.Equal("伤兵：100", play.Label("UIXunLianKaForYiGuan/shangbing#2"));
        // Two of the five cards carry coinstate and none carries state, which fits an even addKind
        // under the rule above.
        Assert.Equal(2, Count(play, "UIXunLianKaForYiGuan/coinstate"));
        Assert.Equal(0, Count(play, "UIXunLianKaForYiGuan/state"));

        // Starting the first card sets status 2 and shows the wounded count of 100 in the top bar.
        play.Do("click UIXunLianKaForYiGuan/xunlian");
        Assert.Equal(2, GamePlayer.Instance.hospital.status);
        Assert.Equal(100, GamePlayer.Instance.users.injured_num);
        Assert.Equal("100", play.Label("LabelGroup/shangyuan"));

        play.Do("wait 5");
        // The collecting tap returns 20 healed soldiers, raising the soldiers to 8620.
        play.Do("tap Hospital");
        Assert.Contains("toast   \"恭喜你，治疗了20伤兵!\"", play.Screen);
        Assert.Equal(8620, GamePlayer.Instance.users.sol_num);
        Assert.Equal("8620", play.Label("LabelGroup/shibing"));
        Assert.Equal(0, GamePlayer.Instance.hospital.status);
        play.NothingThrown();
    }

    [Fact]
    public void TheBarracksTrainSoldiersFromPopulationAndATapCollectsThem()
    {
        using Play play = StartTests.EnterCity(("sanguo/barrack/addSubPress", "{ \"flag\": 1, \"addTime\": 5, \"curPop\": 3050, \"curCoin\": 127200, \"speedGold\": 9 }"));
        play.Do("tap Camp");
        play.Do("click xunlian");
        // Six cards; three carry solstate and none carries coinstate.
        Assert.Equal(6, Count(play, "UIXunLianKaForCamp/xunlian"));
        Assert.Equal("训练数量：800", play.Label("UIXunLianKaForCamp/xunlianshuliang#2"));
        Assert.Equal(3, Count(play, "UIXunLianKaForCamp/solstate"));
        Assert.Equal(0, Count(play, "UIXunLianKaForCamp/coinstate"));

        play.Do("click UIXunLianKaForCamp/xunlian");
        Assert.Equal(2, GamePlayer.Instance.barrack.status);
        Assert.Equal(3050, GamePlayer.Instance.users.pop_num);
        Assert.Equal("3050", play.Label("LabelGroup/baixing"));

        play.Do("wait 5");
        // The collecting tap adds 150 soldiers, giving 8750, and resets the status to 0.
        play.Do("tap Camp");
        Assert.Contains("toast   \"恭喜你，获得了150士兵!\"", play.Screen);
        Assert.Equal(8750, GamePlayer.Instance.users.sol_num);
        Assert.Equal(0, GamePlayer.Instance.barrack.status);
        play.NothingThrown();
    }

    [Fact]
    public void GoldEndsTheProductionAndTheCropIsReady()
    {
        using Play play = StartTests.EnterCity();
        play.Do("tap Cropland");
        play.Do("click xunlian");
        play.Do("click UIXunLianKaForNongTian/xunlian");
        play.Do("tap Cropland");
        // Reopening during production shows the crop and its countdown, roughly 4:5x, and hides
        // the training button.
        Assert.StartsWith("正在种植1200粮食   00:04:5", play.Label("Normal/label_zhuangtai"));
        Assert.False(play.Shows("Normal/xunlian"));

        // The speed-up costs 10 gold; confirming ends production at once, so finish_time is 0 and
        // the panel closes with the ready toast.
        play.Do("click xunlianjiasu");
        Assert.Equal("10", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#2"));
        play.Do("click queding");
        Assert.Equal(510, GamePlayer.Instance.users.gold_num);
        Assert.Equal(0, GamePlayer.Instance.farm.finish_time);
        Assert.Contains("toast   \"可以收获您种植的粮食了!\"", play.Screen);
        Assert.False(play.Shows("UIForFarm"));
        Assert.Equal("cmd=speedUpPress", play.Sent("/sanguo/farm").Last());
        play.NothingThrown();
    }

    [Fact]
    public void RefusedTrainingAndSpeedUpsChangeNothing()
    {
        using Play play = StartTests.EnterCity(("sanguo/barrack/addSubPress", "{ \"flag\": 0 }"),
            ("sanguo/house/speedUpPress", "{ \"flag\": 0 }"));
        play.Do("tap Camp");
        play.Do("click xunlian");
        // The refused sixth card shows a toast and leaves status, coins and the card list
        // unchanged.
        play.Do("click UIXunLianKaForCamp/xunlian#6");
        Assert.Contains("toast   \"需求不足，无法进行操作!\"", play.Screen);
        Assert.Equal(0, GamePlayer.Instance.barrack.status);
        Assert.Equal(128000, GamePlayer.Instance.users.coin_num);
        Assert.True(play.Shows("UIXunLianKaForCamp/xunlian"));
        play.Do("click UIForBarrack/GlobalGroup/guanbi");

        // House production starts with the default answer; only its gold speed-up is refused.
        play.Do("tap FolkHouse");
        play.Do("click xunlian");
        play.Do("click UIXunLianKaForMinJu/xunlian");
        play.Do("tap FolkHouse");
        play.Do("click xunlianjiasu");
        play.Do("click queding");
        // The refusal keeps the gold at 520 and the finish time still ahead, and the confirmation
        // stays open.
        Assert.Contains("toast   \"对不起，元宝不足，不能够进行加速!\"", play.Screen);
        Assert.Equal(520, GamePlayer.Instance.users.gold_num);
        Assert.True(GamePlayer.Instance.house.finish_time > Time.realtimeSinceStartup);
        Assert.True(play.Shows("UIForConfirm/queding"));
        play.NothingThrown();
    }
}
