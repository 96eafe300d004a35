/*
 * Drives a general's detail screen through scripted clicks and checks what the screen then shows
 * and which request bodies went to /sanguo/general. Every test starts from OpenDetail, which
 * enters the city, with optional canned replies, and opens one tab of the detail panel. Later
 * steps click through the skill, log, equipment, strengthen, merge and recast panels and read
 * results back from the text dump in play.Screen. Diy and Count parse that dump with regular
 * expressions, while Label, Shows and Sent read it through the shared Play helper. Each test ends
 * with NothingThrown.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Skills and equipment of a general: learning from a book, upgrading and opening slots, the learning log,
// the equipment tab, and one item's strengthen / merge / recast panels.
public class SkillEquipTests
{
    /// <summary>
    /// Path prefix of the widgets inside the one-item panel; tests append a child name, so Item +
    /// "DengJi" reads that panel's DengJi label.
    /// </summary>
    const string Item = "KeXuanZhuangBeiForXinXi/ZhuangBeiQiangHuaForXinXi/";

    /// <summary>
    /// Each own pair is a request path and a JSON body, handed to StartTests.EnterCity before any
    /// click so it is already in place for the first matching request; the caller's tab name picks
    /// which tab of UIForWuJiangXinXi is clicked last.
    /// </summary>
    static Play OpenDetail(string tab, params (string path, string json)[] own)
    {
        Play play = StartTests.EnterCity(own);
        play.Do("click wujiang");
        play.Do("click chakanwujiang");
        play.Do("click UIForWuJiangXinXi/" + tab);
        return play;
    }

    // A rich text (LabelGroupForDIYText) as read: its segments in order, outline copies once.
    static string Diy(Play play, string path)
    {
        string text = "";
        string last = null;
        // Matches only dump lines that start with "label" plus three spaces, contain the path
        // followed by /DIYLabelParent/DIYText with an optional "#n" copy suffix, and end in a
        // quoted text, which group 1 captures; Multiline lets ^ and $ work per line.
        foreach (Match m in Regex.Matches(play.Screen, "^label   .*" + Regex.Escape(path) + "/DIYLabelParent/DIYText(?:#\\d+)? \"(.*)\"$", RegexOptions.Multiline))
        {
            // Only a segment equal to the one just before it is dropped, so the captures "A", "A",
            // "B", "A" give "ABA": an outline copy repeats its neighbour, while a later identical
            // segment still counts.
            if (m.Groups[1].Value != last)
                text += m.Groups[1].Value;
            last = m.Groups[1].Value;
        }
        return text;
    }

    static int Count(Play play, string path)
    {
        // Counts dump lines whose first word is followed by spaces and then, somewhere after a
        // "/", the path with an optional "#n" suffix and then a space or the line's end;
        // "X/zhaohui" and "X/zhaohui#2" both count, "X/zhaohuiA" does not, and a path at the very
        // start of the line is not found because a "/" must come first.
        return Regex.Matches(play.Screen, "^\\w+ +.*/" + Regex.Escape(path) + "(#\\d+)?( |$)", RegexOptions.Multiline).Count;
    }

    [Fact]
    public void ABookTeachesASkillOverTheOldOne()
    {
        using Play play = OpenDetail("jineng");
        // A "#n" suffix, as Count's pattern also allows, addresses a later copy of a widget whose
        // name repeats in the dump.
        Assert.Equal("可开启", play.Label("YiXueJiNengForXinXi/Label#3"));
        Assert.Equal("未解锁", play.Label("YiXueJiNengForXinXi/Label#8"));
        Assert.Equal("奋战书", play.Label("KeXueJiNengForXinXi/JiNengMing"));
        Assert.Equal("x 2", play.Label("KeXueJiNengForXinXi/ShuLiang"));
        // The page label reads "1/2", so the list of learnable books starts on its first of two
        // pages.
        Assert.Equal("1/2", play.Label("kexuejinengList/YeMa"));

        play.Do("click KeXueJiNengForXinXi/button");
        Assert.Equal("奋战", play.Label("UIForXueXiJiNeng/Label_Name"));
        // Confirming sends the study request; the success panel then builds its text from the
        // reply's new and old skill names.
        play.Do("click UIForXueXiJiNeng/queding");
        Assert.Equal("已成功学习奋战原技能突击被覆盖。", Diy(play, "UIForXueXiChengGong/TiShi"));
        Assert.True(play.Shows("UIForXueXiChengGong/chongxinxuexi"));

        // Closing the success panel also closes the learning panel, which is why its queding no
        // longer shows.
        play.Do("click UIForXueXiChengGong/queding1");
        Assert.False(play.Shows("UIForXueXiJiNeng/queding"));
        // Skip(3) leaves out the three earliest requests to this path, so the assertion covers
        // exactly the book view, the study and the tab refresh that follows, in that order.
        Assert.Equal(new[] { "cmd=skillBook&gID=1001&itemID=3001", "cmd=study&gID=1001&skillID=501&itemID=3001", "cmd=subClick&gID=1001&subKind=3&pS=4" },
            play.Sent("/sanguo/general").Skip(3));
        play.NothingThrown();
    }

    // No previous skill comes as an explicit JSON null.
    [Fact]
    public void ASkillLearnedIntoAnEmptySlotOverwritesNothing()
    {
        using Play play = OpenDetail("jineng", ("sanguo/general/study", "{ \"flag\": 1, \"newSkillName\": \"奋战\", \"newSkillIcon\": \"skill/fenzhan\", "
            + "\"oldSkillName\": null, \"oldSkillIcon\": \"\", \"newSkillDescr\": \"\", \"oldSkillDescr\": \"\", \"newSkillID\": 501 }"));
        play.Do("click KeXueJiNengForXinXi/button");
        play.Do("click UIForXueXiJiNeng/queding");

        Assert.Equal("已成功学习奋战。", Diy(play, "UIForXueXiChengGong/TiShi"));
        Assert.True(play.Shows("UIForXueXiChengGong/queding"));
        Assert.False(play.Shows("UIForXueXiChengGong/chongxinxuexi"));
        play.NothingThrown();
    }

    [Fact]
    public void ALearnedSkillIsUpgradedAndASlotOpenedForGold()
    {
        using Play play = OpenDetail("jineng");
        play.Do("click YiXueJiNengForXinXi/Button");
        Assert.Equal("武圣", play.Label("UIForChaKanJiNeng/Label_Name"));
        // The text "(3/2)" shows three copies held against two needed, which is why the upgrade
        // button can be pressed next.
        Assert.Equal("升到下一级技能需要武圣(3/2)", Diy(play, "UIForChaKanJiNeng/TiShi"));
        play.Do("click UIForChaKanJiNeng/shengji");
        Assert.Equal("武圣", play.Label("UIForXueXiChengGong/HeChengQian/DengJi"));
        // Before and after labels come from the upgrade reply: the plain name before, the
        // second-level name after.
        Assert.Equal("武圣二级", play.Label("UIForXueXiChengGong/HeChengHou/DengJi"));
        play.Do("click UIForXueXiChengGong/queding");
        // Confirming the upgrade closes the skill view as well.
        Assert.False(play.Shows("UIForChaKanJiNeng/Label_Name"));

        // The third Di widget is a closed slot; clicking it opens the confirm box with the price
        // instead of sending anything.
        play.Do("click YiXueJiNengForXinXi/Di#3");
        Assert.Equal("你确定要花费2000元宝开启一个技能栏么？", play.Label("YiXueJiNengForXinXi/UIForConfirm/Label_neirong"));
        play.Do("click YiXueJiNengForXinXi/UIForConfirm/queding");
        Assert.Contains("toast   \"开启成功！\"", play.Screen);
        // The gold total is checked on the shared player object, which the confirmed open updates.
        Assert.Equal(520, GamePlayer.Instance.users.gold_num);
        // Only bodies carrying skill_num are kept, so the book and tab requests drop out and the
        // view, raise and open requests remain in order; the open names slot 3, the slot clicked.
        Assert.Equal(new[] { "cmd=generalSkillView&gID=1001&skill_num=1", "cmd=raiseSkill&gID=1001&skill_num=1", "cmd=openSkill&gID=1001&skill_num=3" },
            play.Sent("/sanguo/general").Where(body => body.Contains("skill_num")));
        play.NothingThrown();
    }

    [Fact]
    public void TheLogRecoversTheNewestOverwrittenSkillForGold()
    {
        using Play play = OpenDetail("jineng");
        play.Do("click xuexijilu");
        // The log holds three entries, newest first, joined without separators by Diy; only the
        // first entry mentions an overwritten skill.
        Assert.Equal("您的武将在20分钟前学习了奋战 原技能突击被覆盖。您的武将在5小时前学习了突击。您的武将在3天前学习了武圣。", Diy(play, "UIJiLuGroup/Label"));
        // One recover button appears, only for the newest entry, the one that overwrote a skill.
        Assert.Equal(1, Count(play, "UIJiLuGroup/zhaohui"));

        play.Do("click zhaohui");
        // The price in the confirm text comes from the showPrice request sent when the button is
        // clicked.
        Assert.Equal("您确定要花费100元宝来找回技能么？", Diy(play, "UIJiLuGroup/UIForConfirm/Label_neirong"));
        play.Do("click UIJiLuGroup/UIForConfirm/queding");
        Assert.Contains("toast   \"找回成功！\"", play.Screen);
        // 420 is 100 less than the 520 gold the slot test asserts, matching the price in the
        // confirm text.
        Assert.Equal(420, GamePlayer.Instance.users.gold_num);
        // The HUD gold label shows the same figure, so the recover also refreshes the HUD.
        Assert.Equal("420", play.Label("LabelGroup/yuanbao"));
        Assert.False(play.Shows("UIXueXiJiLu/guanbi"));
        // After the recover the log panel closes and the skill tab is asked again, seen as the
        // final subClick request.
        Assert.Equal(new[] { "cmd=viewSkillLog&gID=1001", "cmd=showPrice", "cmd=backSkillLog&gID=1001&logID=73", "cmd=subClick&gID=1001&subKind=3&pS=4" },
            play.Sent("/sanguo/general").Skip(3));
        play.NothingThrown();
    }

    // A general out scouting keeps his skills; one on guard keeps his equipment.
    [Fact]
    public void AScoutingOrGarrisonedGeneralsConfigurationCannotChange()
    {
        using Play play = OpenDetail("jineng", ("sanguo/general/subClick.subKind=3", "{ \"flag\": 1, \"general\": { \"id\": 1001, \"exp_need\": 1 }, "
            + "\"skillIcon\": [\"skill/wusheng\"], \"check\": 1, \"duty\": 0, \"skillBook\": [{ \"itemName\": \"奋战书\", \"itemId\": 3001 }], \"skillOpenStatus\": 1 }"),
            ("sanguo/general/subClick.subKind=2", "{ \"flag\": 1, \"general\": { \"id\": 1001, \"exp_need\": 1 }, \"genEquip\": [], \"check\": 0, \"duty\": 1, "
            + "\"equipList\": [{ \"equipName\": \"倚天剑\", \"equipId\": 2002 }], \"geneEquipID\": 0 }"));
        Assert.Equal("侦查中...", play.Label("UIJiNengForWuJiangXinXi/ZhenChaLabel"));
        // With check set, the log button, the learn button and the slot labels are all hidden.
        Assert.False(play.Shows("xuexijilu"));
        Assert.False(play.Shows("KeXueJiNengForXinXi/button"));
        Assert.False(play.Shows("YiXueJiNengForXinXi/Label#2"));

        play.Do("click UIForWuJiangXinXi/zhuangbei");
        // With duty set, the equipment tab shows the garrison notice instead of the wear-all
        // button and the list of items.
        Assert.Equal("武将驻防中，不可更换武将配置", play.Label("UIZhuangBeiForWuJiangXinXi/ZhenChaLabel"));
        Assert.False(play.Shows("yijianzhuangbei"));
        Assert.False(play.Shows("KeXuanZhuangBeiForXinXi/ZhuangBeiMing"));
        play.NothingThrown();
    }

    [Fact]
    public void TheEquipmentTabShowsWornItemsByKindAndWearsOrRemovesAll()
    {
        using Play play = OpenDetail("zhuangbei");
        Assert.Equal("青龙偃月刀", play.Label("KeXuanZhuangBeiForXinXi/ZhuangBeiMing"));
        Assert.Equal("等级：9", play.Label("KeXuanZhuangBeiForXinXi/DengJi"));
        // One worn mark in the list: only the first listed item is the one worn in its slot.
        Assert.Equal(1, Count(play, "KeXuanZhuangBeiForXinXi/zhuangbeichuo"));
        Assert.Equal("1/2", play.Label("kexuanzhuangbeiList/YeMa"));
        Assert.True(play.Shows("TouKui/ZhuangBeiTuPian"));
        // The helmet slot shows an image and the armour slot does not, so the worn items are
        // placed by kind.
        Assert.False(play.Shows("FangJu/ZhuangBeiTuPian"));

        // Clicking a slot's image narrows the list to items of that kind; a single helmet makes it
        // a single page.
        play.Do("click TouKui/ZhuangBeiTuPian");
        Assert.Equal("狮子盔", play.Label("KeXuanZhuangBeiForXinXi/ZhuangBeiMing"));
        Assert.Equal("1/1", play.Label("kexuanzhuangbeiList/YeMa"));

        play.Do("click yijianzhuangbei");
        Assert.True(play.Shows("BingFu/ZhuangBeiTuPian"));
        // Attack is checked on two cards, the one in the detail panel and the one in
        // UIWuJiangKaForWuJiang, since wearing items updates both.
        Assert.Equal("380", play.Label("UIForWuJiangXinXi/WuJiangKa/Label/gongji"));
        Assert.Equal("380", play.Label("UIWuJiangKaForWuJiang/Label/gongji"));

        play.Do("click quanbuxiexia");
        // Removing all clears every slot image and every worn mark, and attack drops back to 260.
        Assert.False(play.Shows("WuQi/ZhuangBeiTuPian"));
        Assert.Equal(0, Count(play, "KeXuanZhuangBeiForXinXi/zhuangbeichuo"));
        Assert.Equal("260", play.Label("UIForWuJiangXinXi/WuJiangKa/Label/gongji"));
        // viewEquip is sent with kind=1 for the helmet filter; putOn and putOff carry eID=0 as the
        // wear-all and remove-all requests.
        Assert.Equal(new[] { "cmd=viewEquip&gID=1001&kind=1", "cmd=putOn&gID=1001&eID=0&pS=4", "cmd=putOff&gID=1001&eID=0&pS=4" },
            play.Sent("/sanguo/general").Skip(3));
        play.NothingThrown();
    }

    // Strengthening the worn weapon to the top opens its merge; the merged weapon is worn, so the tab is asked again.
    [Fact]
    public void AnItemIsStrengthenedThenMergedIntoTheNext()
    {
        using Play play = OpenDetail("zhuangbei");
        play.Do("click KeXuanZhuangBeiForXinXi/TouMingButton");
        // The worn weapon opens at level 9 of 10, so a single strengthen reaches the top and no
        // merge button shows yet.
        Assert.Equal("强化等级：9/10", play.Label(Item + "DengJi"));
        Assert.Equal("攻击+60", play.Label(Item + "ShuXing"));
        Assert.Equal("强化消耗铜币：2000", play.Label(Item + "XiaoHao"));
        Assert.False(play.Shows(Item + "hecheng"));

        play.Do("click " + Item + "qianghua");
        Assert.Contains("toast   \"强化成功！\"", play.Screen);
        // 126000 is 2000 below the 128000 that the refused case asserts as unchanged, matching the
        // cost on the label.
        Assert.Equal(126000, GamePlayer.Instance.users.coin_num);
        Assert.Equal("已强化至最高等级", play.Label(Item + "XiaoHao"));
        // The list entry's level also moves to 10, so the strengthen updates both the panel and
        // the equipment list.
        Assert.Equal("等级：10", play.Label("KeXuanZhuangBeiForXinXi/DengJi"));

        play.Do("click " + Item + "hecheng");
        // Six of the five needed materials are held, so the merge can go ahead.
        Assert.Equal("需求数量:6/5", play.Label("HeChengXuQiuGroup/ShuLiang"));
        Assert.Equal("龙鳞", play.Label("HeChengXuQiuGroup/Name#2"));
        Assert.Equal("冷艳锯", play.Label("UIForZhuangBeiHeCheng/HeChengHou/ZhuangBeiMing"));
        // Replaced before the merge so that the viewEquip asked afterwards returns the merged
        // weapon worn in the slot; the list then shows its name.
        play.Reply("sanguo/general/viewEquip", "{ \"flag\": 1, \"general\": { \"id\": 1001, \"exp_need\": 1 }, \"genEquip\": [], "
            + "\"equipList\": [{ \"equipName\": \"冷艳锯\", \"equipLevel\": 10, \"equipId\": 2001, \"genQuality\": 5 }], \"geneEquipID\": 2001 }");
        play.Do("click UIForZhuangBeiHeCheng/hecheng");

        // The before label holds "66", taken from the merge reply as it comes.
        Assert.Equal("66", play.Label("UIForHeChengChengGong/HeChengQian/DengJi"));
        Assert.Equal("冷艳锯", play.Label("UIForHeChengChengGong/HeChengHou/ZhuangBeiMing"));
        Assert.Equal("冷艳锯", play.Label("KeXuanZhuangBeiForXinXi/ZhuangBeiMing"));
        // The merge is followed by viewEquip with kind=0, which asks for the whole tab again
        // rather than one kind.
        Assert.Equal(new[] { "cmd=equipClick&eID=2001", "cmd=strongClick&eID=2001", "cmd=mergeClick&eID=2001", "cmd=mergeUp&eID=2001", "cmd=viewEquip&gID=1001&kind=0" },
            play.Sent("/sanguo/general").Skip(3));
        play.NothingThrown();
    }

    [Fact]
    public void AnItemIsMergedWithGoldAfterAConfirm()
    {
        using Play play = OpenDetail("zhuangbei", ("sanguo/general/equipClick", "{ \"flag\": 1, \"equipName\": \"倚天剑\", \"level\": 10, \"limit\": 10, "
            + "\"equipId\": 2002, \"power\": 5300, \"isMaxLevel\": 1 }"));
        // The "#2" suffix clicks the second listed item, whose name later changes in the list at
        // ZhuangBeiMing#2.
        play.Do("click KeXuanZhuangBeiForXinXi/TouMingButton#2");
        play.Do("click " + Item + "hecheng");
        // The gold merge first asks for its price (mergeUpGoldNeed) and shows it in a confirm box;
        // nothing is merged until queding.
        play.Do("click UIForZhuangBeiHeCheng/yuanbaohecheng");
        Assert.Equal("你确定要花费200元宝合成该装备么？", play.Label("UIForZhuangBeiHeCheng/UIForConfirm/Label_neirong"));

        play.Do("click UIForZhuangBeiHeCheng/UIForConfirm/queding");
        Assert.Equal(320, GamePlayer.Instance.users.gold_num);
        Assert.Equal("冷艳锯", play.Label("UIForHeChengChengGong/HeChengHou/ZhuangBeiMing"));
        Assert.Equal("冷艳锯", play.Label("KeXuanZhuangBeiForXinXi/ZhuangBeiMing#2"));
        // Filtering on the mergeUpGold prefix keeps the price request and the gold merge in order
        // and leaves out the other requests.
        Assert.Equal(new[] { "cmd=mergeUpGoldNeed&eID=2002", "cmd=mergeUpGold&eID=2002" },
            play.Sent("/sanguo/general").Where(body => body.StartsWith("cmd=mergeUpGold")));
        play.NothingThrown();
    }

    [Fact]
    public void RecastingRaisesTheQualityOfTheWornItem()
    {
        using Play play = OpenDetail("zhuangbei");
        play.Do("click KeXuanZhuangBeiForXinXi/TouMingButton");
        play.Do("click " + Item + "chongzhu");
        Assert.Equal("青龙偃月刀·极", play.Label("UIForZhuangBeiChongZhu/ChongZhuHou/ZhuangBeiMing"));
        // Cost and luck come from the reply that opens the recast panel.
        Assert.Equal("消耗元宝：50", play.Label("UIForZhuangBeiChongZhu/XiaoHao/YuanBao"));
        Assert.Equal("幸运值：30", play.Label("UIForZhuangBeiChongZhu/XingYun"));

        play.Do("click UIForZhuangBeiChongZhu/chongzhu");
        Assert.Contains("toast   \"重铸成功！\"", play.Screen);
        // Gold and copper after a recast are both checked; the qualityUp reply carries totals
        // (curGold and coinGold in the failing case), which sets them.
        Assert.Equal(470, GamePlayer.Instance.users.gold_num);
        Assert.Equal(123000, GamePlayer.Instance.users.coin_num);
        // After success the current-name label already shows the recast name, and the recast
        // button is hidden, as no higher quality is offered.
        Assert.Equal("青龙偃月刀·极", play.Label("UIForZhuangBeiChongZhu/ChongZhuQian/ZhuangBeiMing"));
        Assert.False(play.Shows("UIForZhuangBeiChongZhu/chongzhu"));
        // Skip(5) leaves out the earliest five requests; the recast is followed by a tab refresh
        // and a fresh equipClick for the same item.
        Assert.Equal(new[] { "cmd=qualityUp&eID=2001", "cmd=viewEquip&gID=1001&kind=0", "cmd=equipClick&eID=2001" },
            play.Sent("/sanguo/general").Skip(5));
        play.NothingThrown();
    }

    // A refused strengthen changes nothing, a merge short of materials cannot be pressed, a failed recast says so.
    [Fact]
    public void RefusedStrengthenShortMergeAndFailedRecast()
    {
        using Play play = OpenDetail("zhuangbei", ("sanguo/general/strongClick", "{ \"flag\": 0, \"reason\": \"铜币不足\" }"),
            ("sanguo/general/qualityUp", "{ \"flag\": 1, \"curName\": \"青龙偃月刀\", \"nextName\": \"青龙偃月刀·极\", \"curGold\": 470, \"coinGold\": 123000, "
            + "\"quality\": 4, \"nextquality\": 5, \"RP\": 40, \"success\": 0 }"));
        play.Do("click KeXuanZhuangBeiForXinXi/TouMingButton");
        play.Do("click " + Item + "qianghua");
        // The refusal shows the reply's reason as a toast, and neither the copper total nor the
        // level label changes.
        Assert.Contains("toast   \"铜币不足\"", play.Screen);
        Assert.Equal(128000, GamePlayer.Instance.users.coin_num);
        Assert.Equal("强化等级：9/10", play.Label(Item + "DengJi"));

        play.Do("click " + Item + "chongzhu");
        play.Do("click UIForZhuangBeiChongZhu/chongzhu");
        Assert.Contains("toast   \"重铸失败！\"", play.Screen);
        // A failed recast still updates the luck value from the reply's RP, while the listed name
        // stays the old one.
        Assert.Equal("幸运值：40", play.Label("UIForZhuangBeiChongZhu/XingYun"));
        Assert.Equal("青龙偃月刀", play.Label("KeXuanZhuangBeiForXinXi/ZhuangBeiMing"));

        play.Do("click UIForZhuangBeiChongZhu/guanbi");
        // These replies are set before the panels are closed and the item opened again, so its
        // next equipClick and mergeClick use them.
        play.Reply("sanguo/general/equipClick", "{ \"flag\": 1, \"level\": 10, \"limit\": 10, \"equipId\": 2001, \"isMaxLevel\": 1 }");
        play.Reply("sanguo/general/mergeClick", "{ \"flag\": 1, \"needItemList\": [{ \"needItemName\": \"精铁\", \"needItemCount\": 5, \"curItemCount\": 2 }], "
            + "\"nextEquipName\": \"冷艳锯\", \"status\": 0 }");
        play.Do("click " + Item + "guanbi");
        play.Do("click KeXuanZhuangBeiForXinXi/TouMingButton");
        play.Do("click " + Item + "hecheng");
        Assert.Equal("需求数量:2/5", play.Label("HeChengXuQiuGroup/ShuLiang"));
        // With 2 of 5 materials held, the merge button is drawn disabled in the dump.
        Assert.Contains("UIForZhuangBeiHeCheng/hecheng (disabled)", play.Screen);
        play.Do("click UIForZhuangBeiHeCheng/hecheng");
        // Clicking the disabled button sends nothing: no mergeUp request of any kind appears.
        Assert.DoesNotContain(play.Sent("/sanguo/general"), body => body.StartsWith("cmd=mergeUp"));
        play.NothingThrown();
    }
}
