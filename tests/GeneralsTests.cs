/*
 * Exercises the generals panel and the screens reached from it through scripted clicks, and checks
 * labels, player state and the bodies sent to the general, government and explore endpoints. Most
 * tests open the panel from the city through OpenGenerals, with optional reply overrides in place
 * before the city loads. GuardedCity builds one such override for the start reply. One test enters
 * through the government instead, where the same card list swaps its detail button for chuzheng
 * and passes the chosen general back to the government. Gold is asserted as absolute balances
 * measured from the shipped start.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

// Generals: the panel's three tabs, a general's detail and biography, dismissal,
// withdrawing a garrison, formations, star-up, picking a general for another screen, and stamina.
public class GeneralsTests
{
    /// <summary>
    /// Path prefix of the general card template; "#n" on a node below it picks the nth card, and
    /// the first card has no suffix.
    /// </summary>
    const string Card = "UIWuJiangKaForWuJiang/";

    static Play OpenGenerals(params (string path, string json)[] own)
    {
        Play play = StartTests.EnterCity(own);
        // The panel opens on its first tab, which sends viewGeneral kind 0.
        play.Do("click wujiang");
        return play;
    }

    // The city whose government 关羽 guards.
    static string GuardedCity()
    {
        // The start reply is parsed as JSON, so fields are set directly instead of through the
        // text rewrite the other test classes use.
        JsonNode city = JsonNode.Parse(File.ReadAllText(Path.Combine(GameServer.DefaultRepliesDir, "sanguo/start360.json")));
        city["generalPic"] = "head/guanyu";
        city["generalName"] = "关羽";
        // protect_status 1, together with the general fields, makes the city start with
        // GF/GuanfuPic shown over the government.
        city["government"]["protect_status"] = 1;
        return city.ToJsonString();
    }

    [Fact]
    public void EachTabListsItsGeneralsWithItsOwnButton()
    {
        using Play play = OpenGenerals();
        // The shipped list holds 4 of 10 generals over two pages. The first card shows stamina 8,
        // and the fourth card has its own detail button.
        Assert.Equal("武将数量：4/10", play.Label("UIForWuJiang/shuliang_wujiang"));
        Assert.Equal("关羽", play.Label(Card + "Label/xingming"));
        Assert.Equal("黄忠", play.Label(Card + "Label/xingming#4"));
        Assert.Equal("体力:8", play.Label(Card + "Label/tili"));
        Assert.Equal("1/2", play.Label("UIForWuJiang/List/YeMa"));
        Assert.True(play.Shows(Card + "ButtonItem/chakanwujiang#4"));

        // The garrison tab shows a single card, carrying a withdraw button.
        play.Do("click UIForWuJiang/zhushou");
        Assert.True(play.Shows(Card + "ButtonItem/chefang"));
        Assert.False(play.Shows(Card + "Label/xingming#2"));

        // Each tab sends viewGeneral with its own kind, 0, 1 and 2 in the order opened. On the
        // star-up tab the cards carry star-up buttons and no detail button.
        play.Do("click UIForWuJiang/shengxing");
        Assert.True(play.Shows(Card + "ButtonItem/shengxing#2"));
        Assert.False(play.Shows(Card + "ButtonItem/chakanwujiang"));
        Assert.Equal(new[] { "cmd=viewGeneral&kind=0", "cmd=viewGeneral&kind=1", "cmd=viewGeneral&kind=2" }, play.Sent("/sanguo/general"));
        play.NothingThrown();
    }

    [Fact]
    public void TheDetailOpensOnTheFormationAndItsCardOnTheBiography()
    {
        using Play play = OpenGenerals();
        // The detail loads through subClick with subKind 1 and pS 1 and opens on the formation
        // view at page 1 of 6. Dismissal is offered, and chuzheng is absent because no other
        // screen is picking.
        play.Do("click chakanwujiang");
        Assert.Equal("关羽", play.Label("UIForWuJiangXinXi/WuJiangKa/Label/xingming"));
        Assert.Equal("5200", play.Label("UIForWuJiangXinXi/WuJiangKa/ZhanDouLi"));
        Assert.Equal("400", play.Label("UIBuZhenForWuJiangXinXi/QiBing/ShuLiang"));
        Assert.Equal("1/6", play.Label("ZhenFaList/YeMa"));
        Assert.True(play.Shows("UIForWuJiangXinXi/jiegu"));
        Assert.False(play.Shows("UIForWuJiangXinXi/chuzheng"));

        // Clicking the card inside the detail sends generalClick and opens the biography, with
        // level cap 80, a skill and three formations.
        play.Do("click UIForWuJiangXinXi/WuJiangKa");
        Assert.Equal("武将等级上限：80", play.Label("UIForWuJiangLieZhuan/Label/dengjishangxian"));
        Assert.Equal("武圣", play.Label("UIForWuJiangLieZhuan/Label/JiNeng"));
        Assert.Equal("锋矢阵,鹤翼阵,鱼鳞阵", play.Label("UIForWuJiangLieZhuan/Label/zhenfa"));
        Assert.Equal(new[] { "cmd=viewGeneral&kind=0", "cmd=subClick&gID=1001&subKind=1&pS=1", "cmd=generalClick&gID=1001" },
            play.Sent("/sanguo/general"));
        play.NothingThrown();
    }

    [Fact]
    public void DismissingAGeneralClosesTheDetailOnTheShorterList()
    {
        using Play play = OpenGenerals();
        play.Do("click chakanwujiang");
        // Dismissal asks first, and only the confirm sends deleteGeneral for 1001.
        play.Do("click jiegu");
        Assert.Equal("你确定要解雇该武将？", play.Label("UIForConfirm/Label_neirong"));
        play.Do("click UIForConfirm/queding");

        // The list reloads at 3 of 10 with the former second card now first, and the detail is
        // closed.
        Assert.Equal("武将数量：3/10", play.Label("UIForWuJiang/shuliang_wujiang"));
        Assert.Equal("张飞", play.Label(Card + "Label/xingming"));
        Assert.False(play.Shows("UIForWuJiangXinXi/guanbi"));
        Assert.Equal("cmd=deleteGeneral&gID=1001", play.Sent("/sanguo/general").Last());
        play.NothingThrown();
    }

    [Fact]
    public void TheLastGeneralCannotBeDismissed()
    {
        using Play play = OpenGenerals(("sanguo/general/viewGeneral", "{ \"flag\": 1, \"maxGeneralNum\": 10, \"curGeneralNum\": 1, \"general\": "
            + "[{ \"id\": 1001, \"name\": \"关羽\", \"quality\": 4, \"level\": 30, \"exp\": 1, \"exp_need\": 2, \"head\": \"head/guanyu\" }] }"));
        // The override list holds a single general, so the confirm dialog carries the refusal text
        // instead of the question.
        play.Do("click chakanwujiang");
        play.Do("click jiegu");
        Assert.Equal("提示武将数量不能小于1，无法解雇。", play.Label("UIForConfirm/Label_neirong"));

        // Confirming that dialog only closes it. The detail stays open and no deleteGeneral is
        // sent.
        play.Do("click UIForConfirm/queding");
        Assert.False(play.Shows("UIForConfirm/queding"));
        Assert.True(play.Shows("UIForWuJiangXinXi/guanbi"));
        Assert.DoesNotContain(play.Sent("/sanguo/general"), body => body.StartsWith("cmd=deleteGeneral"));
        play.NothingThrown();
    }

    [Fact]
    public void WithdrawingTheGarrisonLeavesTheGovernmentUnguarded()
    {
        using Play play = OpenGenerals(("sanguo/start360", GuardedCity()));
        Assert.True(play.Shows("GF/GuanfuPic"));
        play.Do("click UIForWuJiang/zhushou");
        // Withdrawing sends nothing but unprotect for 1001. The toast reports 240 experience,
        // generalName is emptied, chefangGover becomes 1, the government loses its guard image and
        // the panel closes.
        play.Do("click ButtonItem/chefang");

        Assert.Contains("toast   \"撤防成功，武将关羽获得经验240\"", play.Screen);
        Assert.Equal(1, GamePlayer.Instance.users.chefangGover);
        Assert.Equal("", GamePlayer.Instance.users.generalName);
        Assert.Equal(0, GamePlayer.Instance.government.protect_status);
        Assert.False(play.Shows("GF/GuanfuPic"));
        Assert.False(play.Shows("UIForWuJiang/guanbi"));
        Assert.Equal(new[] { "cmd=unprotect&gid=1001" }, play.Sent("/sanguo/government"));
        play.NothingThrown();
    }

    [Fact]
    public void AFormationIsUsedOrLearnedForGold()
    {
        using Play play = OpenGenerals();
        play.Do("click chakanwujiang");
        // you moves to the next formation and shiyong uses it, sending useLineup kind 2. The
        // button then shows disabled and the QiBing count becomes 300.
        play.Do("click UIBuZhenForWuJiangXinXi/you");
        play.Do("click UIBuZhenForWuJiangXinXi/shiyong");
        Assert.Contains("UIBuZhenForWuJiangXinXi/shiyong (disabled)", play.Screen);
        Assert.Equal("300", play.Label("UIBuZhenForWuJiangXinXi/QiBing/ShuLiang"));

        play.Do("click UIBuZhenForWuJiangXinXi/you");
        // The next formation is not learned yet. Learning it costs 50 gold, leaving 470, 520 less
        // 50.
        play.Do("click xuexizhenfa");
        Assert.Equal("是否要花费50元宝学习该阵法", play.Label("UIForConfirm/Label_neirong"));
        play.Do("click UIForConfirm/queding");

        Assert.Equal(470, GamePlayer.Instance.users.gold_num);
        // After learning, page 3 of 6 is in use, its BuBing count reads 500 and the learn button
        // hides.
        Assert.Equal("3/6", play.Label("ZhenFaList/YeMa"));
        Assert.Equal("500", play.Label("UIBuZhenForWuJiangXinXi/BuBing/ShuLiang"));
        Assert.False(play.Shows("UIBuZhenForWuJiangXinXi/xuexizhenfa"));
        // The filter text "ineup" leaves out the letter whose case differs, so it matches both
        // useLineup and openLineup. useLineup kind 3 is sent before openLineup kind 3.
        Assert.Equal(new[] { "cmd=useLineup&gID=1001&kind=2", "cmd=useLineup&gID=1001&kind=3", "cmd=openLineup&gID=1001&kind=3" },
            play.Sent("/sanguo/general").Where(body => body.Contains("ineup")));
        play.NothingThrown();
    }

    [Fact]
    public void AGarrisonedGeneralsFormationCannotChange()
    {
        using Play play = OpenGenerals(("sanguo/general/subClick.subKind=1", "{ \"flag\": 1, \"general\": { \"id\": 1001, \"name\": \"关羽\", \"exp_need\": 1 }, "
            + "\"curLineup\": 1, \"sol\": [400, 300, 300, 200], \"lineUp\": [{ \"name\": \"锋矢阵\", \"lineup_iso\": 1 }], \"check\": 0, \"duty\": 1 }"));
        // The overriding subClick reply carries duty 1, so the detail shows the garrison lock
        // message and hides aoyi and the formation arrow.
        play.Do("click chakanwujiang");
        Assert.Equal("武将正在驻防中，不能更改配置。", play.Label("UIBuZhenForWuJiangXinXi/Label"));
        Assert.False(play.Shows("ZhenFaGroup/aoyi"));
        Assert.False(play.Shows("UIBuZhenForWuJiangXinXi/you"));
        play.NothingThrown();
    }

    [Fact]
    public void StarUpAtFullRateShowsOldAndNewValues()
    {
        using Play play = OpenGenerals();
        play.Do("click UIForWuJiang/shengxing");
        // The star-up panel prices the step at 100 gold and shows attack 320 now against 360
        // after.
        play.Do("click ButtonItem/shengxing");
        Assert.Equal("培养消耗元宝：100", play.Label("UIForShengXing/xiaohao"));
        Assert.Equal("320", play.Label("UIForShengXing/curWuJiang/Label/gongji"));
        Assert.Equal("360", play.Label("UIForShengXing/newWuJiang/Label/gongji"));

        // At full rate the star-up succeeds. A toast shows, the result panel lists attack and
        // defence before and after, the star-up panel closes, and 420 gold shows (520 less 100).
        play.Do("click UIForShengXing/button");
        Assert.Contains("toast   \"升星成功！\"", play.Screen);
        Assert.Equal("攻击：320->360", play.Label("UIForShengXingChengGong/gongji"));
        Assert.Equal("防御：260->290", play.Label("UIForShengXingChengGong/fangyu"));
        Assert.False(play.Shows("UIForShengXing/button"));
        Assert.Equal("420", play.Label("LabelGroup/yuanbao"));

        // Closing the result reloads the star-up tab, which is the second viewGeneral kind 2.
        // starRaiseClick comes before starRaiseup.
        play.Do("click UIForShengXingChengGong/queding");
        Assert.False(play.Shows("UIForShengXingChengGong/queding"));
        Assert.Equal(new[] { "cmd=viewGeneral&kind=0", "cmd=viewGeneral&kind=2", "cmd=starRaiseClick&gID=1001", "cmd=starRaiseup&gID=1001", "cmd=viewGeneral&kind=2" },
            play.Sent("/sanguo/general"));
        play.NothingThrown();
    }

    // Below 100% the panel stays with the new rate; a refused star-up opens nothing.
    [Fact]
    public void StarUpShortOfFullRateOrRefused()
    {
        using Play play = OpenGenerals(("sanguo/general/starRaiseup", "{ \"flag\": 1, \"needGold\": 120, \"curPercent\": 80, \"curGold\": 420 }"));
        play.Do("click UIForWuJiang/shengxing");
        play.Do("click ButtonItem/shengxing");
        // The override answers at 80% with the next price 120. The panel stays open showing 120
        // and no result opens. Gold reads 420, which matches both the reply's curGold and 520 less
        // the 100 spent.
        play.Do("click UIForShengXing/button");
        Assert.Equal("培养消耗元宝：120", play.Label("UIForShengXing/xiaohao"));
        Assert.False(play.Shows("UIForShengXingChengGong/queding"));
        Assert.Equal(420, GamePlayer.Instance.users.gold_num);

        play.Do("click UIForShengXing/guanbi");
        // From here starRaiseClick is refused with a reason text, which the toast shows word for
        // word; the star-up panel for the second card never opens.
        play.Reply("sanguo/general/starRaiseClick", "{ \"flag\": 0, \"reason\": \"该武将已是最高星级\" }");
        play.Do("click ButtonItem/shengxing#2");
        Assert.Contains("toast   \"该武将已是最高星级\"", play.Screen);
        Assert.False(play.Shows("UIForShengXing/button"));
        play.NothingThrown();
    }

    // The government's garrison picks its general from the panel: the card's chuzheng runs the government's method.
    [Fact]
    public void APickedGeneralGoesToTheCallersAction()
    {
        using Play play = StartTests.EnterCity();
        // Opened by the government's zhufang, the cards carry chuzheng instead of detail; #2 is
        // the second card, id 1002.
        play.Do("tap Goverment");
        play.Do("click zhufang");
        Assert.False(play.Shows(Card + "ButtonItem/chakanwujiang"));
        play.Do("click " + Card + "ButtonItem/chuzheng#2");

        // The pick is stored in curChuZhengWuJiangID, and the government sends protect for it with
        // the player's uid 10001.
        Assert.Equal(1002, GamePlayer.Instance.curChuZhengWuJiangID);
        Assert.Contains("cmd=protect&gid=1002&uid=10001", play.Sent("/sanguo/government"));
        play.NothingThrown();
    }

    [Fact]
    public void StaminaIsRestoredForGold()
    {
        using Play play = OpenGenerals();
        // tilitiao offers stamina for 30 gold, and the confirm goes to the explore endpoint rather
        // than the general one.
        play.Do("click tilitiao");
        Assert.Equal("30", play.Label("UIForConfirm/Label_neirong/DIYLabelParent/DIYText#2"));
        play.Do("click UIForConfirm/queding");

        // Stamina 8 becomes 10. The refreshed label uses the full-width colon, unlike the shipped
        // one. Stored and shown gold both read 490, 520 less 30.
        Assert.Equal("体力：10", play.Label(Card + "Label/tili"));
        Assert.Equal(490, GamePlayer.Instance.users.gold_num);
        Assert.Equal("490", play.Label("LabelGroup/yuanbao"));
        Assert.False(play.Shows("UIForConfirm/queding"));
        Assert.Equal(new[] { "cmd=raiseGenePower&geneId=1001" }, play.Sent("/sanguo/explore"));
        play.NothingThrown();
    }

    [Fact]
    public void StaminaWithoutEnoughGoldSaysSo()
    {
        using Play play = OpenGenerals(("sanguo/explore/raiseGenePower", "{ \"flag\": 0, \"reason\": \"1000\" }"));
        // raiseGenePower refused with reason 1000 shows the short-of-gold toast and leaves stamina
        // at 8 and gold at 520.
        play.Do("click tilitiao");
        play.Do("click UIForConfirm/queding");

        Assert.Contains("toast   \"元宝不足\"", play.Screen);
        Assert.Equal("体力:8", play.Label(Card + "Label/tili"));
        Assert.Equal(520, GamePlayer.Instance.users.gold_num);
        play.NothingThrown();
    }
}
