/*
 * Drives the city scene through Play to check the bag, the shop, the redeem codes, the VIP
 * privilege pages and the DIY rich-text labels. Each test enters the city on the canned replies
 * under GameServer.DefaultRepliesDir and may override a reply path with its own JSON. It then
 * clicks or types by object path. It checks labels, the screen dump, the player totals in
 * GamePlayer.Instance.users and the request bodies that Play.Sent records per endpoint, in order.
 * Two helpers support this: one reads a shipped reply so a test can patch a single field, and one
 * gathers the DIY labels under an object.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Bag, shop, the VIP privilege text lists and the DIY rich text.
public class BagShopTests
{
    /// <summary>
    /// Builds the path from the replies directory, the sanguo folder and the given parts, so
    /// Shipped("start360.json") reads sanguo/start360.json whole; callers patch the text with
    /// string Replace, which leaves it unchanged when the searched text is absent.
    /// </summary>
    static string Shipped(params string[] path)
    {
        return File.ReadAllText(Path.Combine(new[] { GameServer.DefaultRepliesDir, "sanguo" }.Concat(path).ToArray()));
    }

    /// <summary>
    /// Collects every CLUILabel named DIYText below the object at path, in hierarchy order, which
    /// is the order the rich-text segments are checked in. GameObject.Find returns null when
    /// nothing is at path, so a missing panel ends in a NullReferenceException rather than an empty
    /// array. Without the includeInactive argument, labels on inactive objects are left out.
    /// </summary>
    static CLUILabel[] DiyLabels(string path)
    {
        return GameObject.Find(path).GetComponentsInChildren<CLUILabel>().Where(l => l.name == "DIYText").ToArray();
    }

    // Ten treasures a page, page 2 asked as soon as the first is placed; selling 3 of 5 sets the coins the reply holds.
    [Fact]
    public void SellingSomeOfATreasureRaisesTheCoins()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click baoguo");
        // Opening the bag sends exactly two store requests, main and then the second page, and
        // nothing else.
        Assert.Equal(new[] { "cmd=main", "cmd=pageScroll&kindId=1&pageNo=2" }, play.Sent("/sanguo/store"));
        Assert.Equal("1/2", play.Label("UIForbaoguo/yehao"));
        // The #7 suffix selects the seventh object with that path; with no suffix the first is
        // used.
        Assert.Equal("洗髓丹", play.Label("UIFBaoGuo_XinXi_Group/wupinming#7"));

        play.Do("click UIFBaoGuo_XinXi_Group/Di");
        // One unit sells for 500, so the total reads 500 before any + click.
        Assert.Equal("500", play.Label("UIForBaoGuo_BaoWu_Group/maichujia_zongjia"));
        // Five + clicks end at 5; two - clicks then leave 3, and 3 × 500 gives the 1500 checked
        // below.
        for (int i = 0; i < 5; i++)
            play.Do("click UIForBaoGuo_BaoWu_Group/+");
        Assert.Equal("5", play.Label("UIForBaoGuo_BaoWu_Group/shuliang"));
        play.Do("click UIForBaoGuo_BaoWu_Group/-");
        play.Do("click UIForBaoGuo_BaoWu_Group/-");
        Assert.Equal("1500", play.Label("UIForBaoGuo_BaoWu_Group/maichujia_zongjia"));

        play.Do("click maichu_button");
        // The sale names the store tab (kindId=1), the item, the chosen quantity 3 and the current
        // page 1.
        Assert.Contains("cmd=sell&kindId=1&itemId=101&num=3&pageNo=1", play.Sent("/sanguo/store"));
        Assert.Contains("toast   \"铜钱袋 出售成功！获得铜币 ：1500\"", play.Screen);
        // 128000 at entry plus the 1500 sale gives 129500, and the bag's coin label must show the
        // same value.
        Assert.Equal(129500, GamePlayer.Instance.users.coin_num);
        Assert.Equal("129500", play.Label("UIForbaoguo/qianbishu"));
        Assert.Equal("2", play.Label("UIFBaoGuo_XinXi_Group/dengjishu"));
        play.NothingThrown();
    }

    // Each tab asks its own list; an equipped piece shows who wears it and offers no sale; an empty tab (flag 2) reads 1/1.
    [Fact]
    public void TheTabsShowTheirListsAndAnEquippedPieceCannotBeSold()
    {
        using Play play = StartTests.EnterCity(("sanguo/store/skill", "{ \"flag\": 2 }"));
        // Only the skill list reply is overridden, with flag 2, the empty-list answer; every other
        // path keeps its shipped reply.
        play.Do("click baoguo");
        play.Do("click zhuangbei1");
        Assert.Equal("青釭剑", play.Label("UIFBaoGuo_XinXi_Group/wupinming"));
        // The sell-all button shows on the equipment tab but is hidden on the material tab below.
        Assert.True(play.Shows("UIForbaoguo/maichu"));
        play.Do("click UIFBaoGuo_XinXi_Group/Di");
        Assert.Equal("装备武将：赵云", play.Label("UIForBaoGuo_BaoWu_Group/zhuangbeiwujiang"));
        Assert.Equal("暴击 5%", play.Label("UIForBaoGuo_BaoWu_Group/zhuangbei_miaoshu"));
        // An equipped piece gets a confirm button in place of the sale button, and queding closes
        // the view.
        Assert.True(play.Shows("UIForBaoGuo_BaoWu_Group/queding"));
        Assert.False(play.Shows("UIForBaoGuo_BaoWu_Group/maichu_button"));
        play.Do("click UIForBaoGuo_BaoWu_Group/queding");

        play.Do("click cailiao1");
        Assert.Equal("精铁", play.Label("UIFBaoGuo_XinXi_Group/wupinming"));
        Assert.False(play.Shows("UIForbaoguo/maichu"));
        play.Do("click jineng1");
        // An empty tab still reads 1/1 rather than 1/0, and no row name is shown.
        Assert.Equal("1/1", play.Label("UIForbaoguo/yehao"));
        Assert.False(play.Shows("UIFBaoGuo_XinXi_Group/wupinming"));
        // [2..] drops the two requests sent on opening (main and page 2), leaving the ordered tab
        // and select requests; select carries the equipment tab as kindId=2.
        Assert.Equal(new[] { "cmd=equipment", "cmd=select&kindId=2&itemId=201", "cmd=material", "cmd=skill" }, play.Sent("/sanguo/store")[2..]);
        play.NothingThrown();
    }

    // Selling all white and green equipment sets the coins and reloads the tab; none left (flag 0) says so.
    [Fact]
    public void SellingAllWhiteAndGreenEquipmentOrNoneLeft()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click baoguo");
        play.Do("click zhuangbei1");
        // maichu opens the confirm that lists the colours to be sold; queding sends the sale.
        play.Do("click maichu");
        Assert.Equal("白色", play.Label("UIForBaoGuo_queding_Group/baise"));
        play.Do("click UIForBaoGuo_queding_Group/queding");
        Assert.Contains("toast   \"出售成功！获得铜币 ：800\"", play.Screen);
        // 128000 plus the 800 from the sale; cmd=equipment appears twice because the tab reloads
        // after a successful sale.
        Assert.Equal(128800, GamePlayer.Instance.users.coin_num);
        Assert.Equal(2, play.Sent("/sanguo/store").Count(b => b == "cmd=equipment"));

        // From here the sell-all reply is flag 0, nothing left to sell: a toast, the confirm
        // closes, and the coins stay at 128800.
        play.Reply("sanguo/store/allEquipSell", "{ \"flag\": 0 }");
        play.Do("click maichu");
        play.Do("click UIForBaoGuo_queding_Group/queding");
        Assert.Contains("toast   \"您已经没有 白色 绿色  的装备了！\"", play.Screen);
        Assert.False(play.Shows("UIForBaoGuo_queding_Group/queding"));
        Assert.Equal(128800, GamePlayer.Instance.users.coin_num);
        play.NothingThrown();
    }

    // buttonType 1 opens the use view; opening a box sets the resource its reply names (lieming) to userHave.
    [Fact]
    public void UsingAnItemSetsTheResourceItGives()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click baoguo");
        // The third row is a use item with no requirement line, so xuyao stays hidden.
        play.Do("click UIFBaoGuo_XinXi_Group/Di#3");
        Assert.Equal("粮草包", play.Label("UIForBaoGuo_shiyong_Group/wupinming"));
        Assert.False(play.Shows("UIForBaoGuo_shiyong_Group/xuyao"));
        play.Do("click shiyong");
        // The item id, page 1 and itemType=3 come from the row; the food total checked next is
        // 61000.
        Assert.Contains("cmd=boxOpen&itemId=103&pageNo=1&itemType=3", play.Sent("/sanguo/store"));
        Assert.Equal(61000, GamePlayer.Instance.users.food_num);
        Assert.Contains("toast   \"恭喜您获得粮草5000 \"", play.Screen);
        // The HUD shows whole ten-thousands, so 61000 reads 6W.
        Assert.Equal("6W", play.Label("LabelGroup/liangcao"));
        play.NothingThrown();
    }

    // A box that needs a key: the reply names the key and its gold price, and buying it asks with the box's own page.
    [Fact]
    public void ABoxWithoutItsKeyOffersTheKeyForGold()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click baoguo");
        play.Do("click UIFBaoGuo_XinXi_Group/Di#6");
        // The row's description names the key it needs; use then fails with a toast and opens the
        // buy-key confirm with the key's name and its price of 10.
        Assert.Equal("需要白银钥匙开启，可获得铜钱", play.Label("UIForBaoGuo_shiyong_Group/miaoshu_neirong"));
        play.Do("click shiyong");
        Assert.Contains("toast   \"您没有白银钥匙\"", play.Screen);
        Assert.Equal("白银钥匙", play.Label("UIForBaoGuo_queding_goumai_Group/baiying_yanshi"));
        Assert.Equal("10", play.Label("UIForBaoGuo_queding_goumai_Group/yuanbaoshu"));

        play.Do("click UIForBaoGuo_queding_goumai_Group/queding");
        Assert.Contains("cmd=buyKeyOK&keyId=502&pageNo=2", play.Sent("/sanguo/store"));
        Assert.Equal(510, GamePlayer.Instance.users.gold_num);
        Assert.Contains("toast   \"钥匙购买成功 宝箱开启获得元宝10\"", play.Screen);
        play.NothingThrown();
    }

    // A VIP opens on the VIP goods (6 a page, page 2 by pageMove); buying 2 sends the tab, product, quantity and page.
    [Fact]
    public void BuyingTwoOfAVipGoodLowersGoldAndStock()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click shangcheng");
        // The VIP goods load with cmd=vipProduct, and page 2 is requested at once with six per
        // page.
        Assert.Equal(new[] { "cmd=vipProduct", "cmd=pageMove&kindId=1&pageNo=2&pageSize=6" }, play.Sent("/sanguo/shop"));
        Assert.Equal("1/2", play.Label("UIForShop/yema"));
        Assert.Equal("VIP人口令", play.Label("UIForShop_Goods_Group/wupinmingcheng#5"));

        play.Do("click UIForShop_Goods_Group/goumai#2");
        play.Do("click UIForShop_Buy_Group/+");
        // One + click makes the quantity 2, and a total of 200 means 100 a unit; the same 2 goes
        // out as quantity below.
        Assert.Equal("购买总价:200", play.Label("UIForShop_Buy_Group/goumaizongjia"));
        play.Do("click UIForShop_Buy_Group/goumai");
        Assert.Contains("cmd=buyOK&kindId=1&proId=2&quantity=2&pageNo=1", play.Sent("/sanguo/shop"));
        Assert.Contains("toast   \"购买成功,获得VIP铜钱袋X2\"", play.Screen);
        // The gold, its shop label and the stock on the second row, the one that was bought, are
        // all checked after the reply.
        Assert.Equal(420, GamePlayer.Instance.users.gold_num);
        Assert.Equal("420", play.Label("UIForShop/yuanbao_Label"));
        Assert.Equal("库存:18", play.Label("UIForShop_Goods_Group/kucun_Label#2"));
        play.NothingThrown();
    }

    // Refused before sending: a total above the gold held (shown red) and an empty stock.
    [Fact]
    public void TooDearOrOutOfStockIsRefusedBeforeSending()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click shangcheng");
        play.Do("click UIForShop_Goods_Group/goumai#3");
        // 600 exceeds the 520 gold held at entry, so the total is coloured Hong and the buy ends
        // in a toast with no request.
        Assert.Equal("购买总价:600", play.Label("UIForShop_Buy_Group/goumaizongjia"));
        Assert.Equal(CLUILabel.Enum_NormalColor.Hong, GameObject.Find("UIForShop_Buy_Group/goumaizongjia").GetComponent<CLUILabel>().NormalColor);
        play.Do("click UIForShop_Buy_Group/goumai");
        Assert.Contains("toast   \"元宝不足\"", play.Screen);
        play.Do("click UIForShop_Buy_Group/guanbi");

        // The sixth good has no stock, so the buy view does not open, which shows as goumai being
        // hidden.
        play.Do("click UIForShop_Goods_Group/goumai#6");
        Assert.Contains("toast   \"库存不足\"", play.Screen);
        Assert.False(play.Shows("UIForShop_Buy_Group/goumai"));
        // Neither refusal reached the server: no buyOK body was recorded.
        Assert.DoesNotContain(play.Sent("/sanguo/shop"), b => b.StartsWith("cmd=buyOK"));
    }

    // A player without VIP opens on the hot goods; the VIP tab is disabled and says why.
    [Fact]
    public void ANonVipOpensOnHotGoodsAndIsToldAboutTheVipTab()
    {
        using Play play = StartTests.EnterCity(("sanguo/start360", Shipped("start360.json").Replace("\"vip_level\": 2", "\"vip_level\": 0")));
        // vip_level is patched from 2 to 0 in the shipped start reply; if the shipped text
        // differs, Replace changes nothing and the player stays a VIP.
        play.Do("click shangcheng");
        // A non-VIP opening sends only getCurStatus; the VIP list requests are not made.
        Assert.Equal(new[] { "cmd=getCurStatus" }, play.Sent("/sanguo/shop"));
        Assert.Equal("小喇叭", play.Label("UIForShop_Goods_Group/wupinmingcheng"));
        Assert.Contains("UIForShop/vipButton (disabled)", play.Screen);
        play.Do("click isnotvip");
        Assert.Contains("toast   \"您还不是Vip\"", play.Screen);
        play.Do("click baowuButton");
        Assert.Equal("青铜钥匙", play.Label("UIForShop_Goods_Group/wupinmingcheng"));
        // baowuButton adds allProduct after the status request.
        Assert.Equal(new[] { "cmd=getCurStatus", "cmd=allProduct" }, play.Sent("/sanguo/shop"));
    }

    // The typed code goes to code_gift; the reason picks the message: gifts, unknown, used, expired.
    [Fact]
    public void ARedeemCodeGivesItsGiftsOrTheReason()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click shangcheng");
        play.Do("click duihuanmaButton");
        // Each type replaces the searchStr field before duihuan sends it as code=.
        play.Do("type searchStr SANGUO2026");
        play.Do("click duihuan");
        Assert.Contains("toast   \"恭喜您获得  元宝  X  100\"", play.Screen);
        play.Do("type searchStr XYZ");
        play.Do("click duihuan");
        Assert.Contains("toast   \"无此兑换码!\"", play.Screen);
        play.Do("type searchStr USED0001");
        play.Do("click duihuan");
        Assert.Contains("toast   \"您已领取过！\"", play.Screen);
        play.Do("type searchStr OLD00001");
        play.Do("click duihuan");
        Assert.Contains("toast   \"此兑换码已过期！\"", play.Screen);
        // The four codes are each sent as their own getGift body, in order, whatever the previous
        // reply was.
        Assert.Equal(new[] { "cmd=getGift&code=SANGUO2026", "cmd=getGift&code=XYZ", "cmd=getGift&code=USED0001", "cmd=getGift&code=OLD00001" },
            play.Sent("/sanguo/code_gift"));
        Assert.Equal(520, GamePlayer.Instance.users.gold_num);
    }

    // The privilege details (ListForLabel_1) put seven lines in each group, two groups a page; back returns to the levels.
    [Fact]
    public void ThePrivilegeDetailsListSevenLinesAGroup()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click chongzi");
        // The details header names level 2, the vip_level in the shipped start reply.
        play.Do("click Button_xianshixiangxi");
        Assert.Equal("VIP2级特权", play.Label("UIForVIP_Info_Group/Label_tequan_name"));
        Assert.Equal("官府税收次数增加2次", play.Label("LabelGroup_VipInfo/L1"));
        // L1 and L1#2 are the first two lines of the first group.
        Assert.Equal("客栈免费刷新次数加2次", play.Label("LabelGroup_VipInfo/L1#2"));
        Assert.False(play.Shows("ListForVIP/ScrollList/UIForVIP_Explain_Group/Button_xianshixiangxi"));
        // The right arrow pages forward, after which the left arrow appears.
        play.Do("click ListForLabel_1/ButtonYouJianTou");
        Assert.True(play.Shows("ListForLabel_1/ButtonZuoJianTou"));
        play.Do("click Back_Button");
        // Back hides the details and brings the level list's details button back.
        Assert.False(play.Shows("UIForVIP_Info_Group/Back_Button"));
        Assert.True(play.Shows("ListForVIP/ScrollList/UIForVIP_Explain_Group/Button_xianshixiangxi"));
        play.NothingThrown();
    }

    // "text,colour[,outline]#…": one label per segment in its colour; outline 2 adds one black copy, 4 adds four.
    [Fact]
    public void RichTextMakesALabelPerSegmentWithColourAndOutline()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click touxiangkuang");
        play.Do("click Btn_Genghuan");
        CLUILabel[] dialog = DiyLabels("tishixinxi_Label");
        // The dialog text splits into three segments, each its own DIYText label in order, with
        // the middle number coloured Hong between two Mi segments.
        Assert.Equal(new[] { "您是否确定花费", "200", "元宝进行阵营更换？" }, dialog.Select(l => l.Text).ToArray());
        Assert.Equal(new[] { CLUILabel.Enum_NormalColor.Mi, CLUILabel.Enum_NormalColor.Hong, CLUILabel.Enum_NormalColor.Mi }, dialog.Select(l => l.NormalColor).ToArray());

        play.Do("click richang");
        CLUILabel[] percent = DiyLabels("UIForShiJianShi/NumMaker");
        // Outline 2 gives the baise segment plus one Black copy with the same text, two labels in
        // all.
        Assert.Equal(new[] { "60", "60" }, percent.Select(l => l.Text).ToArray());
        Assert.Equal(new[] { CLUILabel.Enum_NormalColor.baise, CLUILabel.Enum_NormalColor.Black }, percent.Select(l => l.NormalColor).ToArray());

        play.Do("click renwu");
        play.Do("click UIRenWuSmall/Di");
        CLUILabel[] coins = DiyLabels("UIRenWuNormal/tongqian");
        // One segment with outline 4: the coloured label plus four Black copies makes five labels.
        Assert.Equal(5, coins.Length);
        Assert.Equal("铜钱:2000", coins[0].Text);
        Assert.Equal(4, coins.Count(l => l.NormalColor == CLUILabel.Enum_NormalColor.Black));
        play.NothingThrown();
    }
}
