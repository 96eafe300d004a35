/*
 * Drives the hotel, the DianJiangTai platform, the prison and the treasure cave the way a player
 * does, through Play commands in a freshly entered city. Each test checks three things: the labels
 * on the rendered screen, the request bodies the local server recorded per path, and the values
 * left in GamePlayer.Instance. Server answers come from the default reply files, and a test can
 * swap in its own answer for a single request path to force a refusal or a timer. Every Play is
 * disposed before the next one starts, because its constructor resets the shared engine and player
 * state.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Hotel recruiting, DianJiangTai, prison and treasure cave.
public class RecruitTests
{
    /// <summary>
    /// Enters the city with the test's own replies in place of the defaults, then taps the named
    /// building; the caller owns the returned Play and must dispose it.
    /// </summary>
    static Play Open(string building, params (string path, string json)[] own)
    {
        Play play = StartTests.EnterCity(own);
        play.Do("tap " + building);
        return play;
    }

    /// <summary>
    /// Matches the screen's toast line form, three spaces then the quoted text, so the text must be
    /// the whole message.
    /// </summary>
    static bool Toast(Play play, string text)
    {
        return play.Screen.Contains("toast   \"" + text + "\"");
    }

    [Fact]
    public void TheHotelShowsTwoGeneralsAndAnEmptyCardAndRecruitingOneRaisesTheCount()
    {
        using Play play = Open("Hotel");
        // zhaomu opens the recruit list of the hotel.
        play.Do("click zhaomu");

        Assert.Equal("赵云", play.Label("UIWuJiangKaForKeZhan/Label/xingming"));
        // The screen tells repeated names apart with a #n suffix, so #2 is the label on the second
        // card and no suffix is the first.
        Assert.Equal("吕布", play.Label("UIWuJiangKaForKeZhan/Label/xingming#2"));
        Assert.Equal("100", play.Label("UIWuJiangKaForKeZhan/Label/huafei#2"));
        Assert.True(play.Shows("UIWuJiangKaForKeZhan/EmptyWuJiangKa"));
        // Before recruiting, the player has 4 of 5 general slots filled.
        Assert.Equal("武将数量：4/5", play.Label("shuliang_wujiang"));

        play.Do("click UIWuJiangKaForKeZhan/Button");

        // Last() is the request made by this press; earlier hotel requests came from opening the
        // panel.
        Assert.Equal("cmd=addSubPress&kind=1", play.Sent("/sanguo/hotel").Last());
        // Recruiting fills the last slot and lowers the coins to the value the reply carries.
        Assert.Equal("武将数量：5/5", play.Label("shuliang_wujiang"));
        Assert.Equal(108000, GamePlayer.Instance.users.coin_num);
        play.NothingThrown();
    }

    [Fact]
    public void RefreshingForCoinShowsThreeNewGeneralsAndTheBiographyOpensFromACard()
    {
        using Play play = Open("Hotel");
        play.Do("click zhaomu");
        // shuaxin is the coin refresh; its reply replaces all three cards, so the empty card is
        // gone.
        play.Do("click ZhaoMu/shuaxin");

        Assert.Equal(new[] { "关羽", "许褚", "甘宁" }, new[] { "", "#2", "#3" }.Select(n => play.Label("Label/xingming" + n)));
        Assert.False(play.Shows("UIWuJiangKaForKeZhan/EmptyWuJiangKa"));

        // Pressing a card's background Di opens the biography and sends selectGen with that
        // general's id.
        play.Do("click UIWuJiangKaForKeZhan/Di");

        Assert.Equal("cmd=selectGen&id=203", play.Sent("/sanguo/hotel").Last());
        Assert.Equal("武将等级上限：80", play.Label("UIForWuJiangLieZhuan/Label/dengjishangxian"));
        Assert.Equal("锋矢阵,鹤翼阵", play.Label("UIForWuJiangLieZhuan/Label/zhenfa"));
        play.NothingThrown();
    }

    [Fact]
    public void AGoldRefreshIsConfirmedFirstAndRefusedWithoutGold()
    {
        using Play play = Open("Hotel", ("sanguo/hotel/fresh20Gold", "{ \"flag\": 0, \"reason\": \"2\" }"));
        play.Do("click zhaomu");
        play.Do("click yuanbaoshuaxin");

        // The confirmation shows the cost in its second DIY text before anything is sent.
        Assert.Equal("20", play.Label("Hotel_ErjitishiGroup/tishixinxi_Label/DIYLabelParent/DIYText#2"));
        play.Do("click tishiYes");

        // The request still goes out after confirming; the refusal shows a toast and leaves the
        // old cards, with 赵云 still first.
        Assert.Equal("cmd=fresh20Gold", play.Sent("/sanguo/hotel").Last());
        Assert.True(Toast(play, "您当前的元宝数不足"));
        Assert.Equal("赵云", play.Label("UIWuJiangKaForKeZhan/Label/xingming"));
        play.NothingThrown();
    }

    [Fact]
    public void RecruitingIntoFullSlotsOffersASlotForGoldAndBuyingItRaisesTheLimit()
    {
        using Play play = Open("Hotel", ("sanguo/hotel/addSubPress", "{ \"flag\": 0, \"reason\": \"3\" }"));
        play.Do("click zhaomu");
        play.Do("click UIWuJiangKaForKeZhan/Button");

        Assert.Equal("cmd=addPlaceClick", play.Sent("/sanguo/hotel").Last());
        Assert.Equal("武将位?", play.Label("Hotel_ErjitishiGroup/tishixinxi1_Label"));
        // Confirming sends increaseGeneralMax; the limit goes from 5 to 6 and the gold falls to
        // 470.
        play.Do("click tishiYes");

        Assert.Equal("cmd=increaseGeneralMax", play.Sent("/sanguo/hotel").Last());
        Assert.Equal("武将数量：5/6", play.Label("shuliang_wujiang"));
        Assert.Equal(470, GamePlayer.Instance.users.gold_num);
        play.NothingThrown();
    }

    [Fact]
    public void TheUpgradeRunsItsTimerAndFinishesWhenTheTimeIsUp()
    {
        using Play play = Open("Hotel", ("sanguo/hotel/raisePress", "{ \"flag\": 1, \"curCoin\": 122000, \"remainTime\": 3 }"));
        play.Do("click shengji");

        // After the upgrade press the hotel's status is 1, and cd_time is an absolute deadline on
        // the realtimeSinceStartup clock, about 3 s ahead; the 2 to 4 range allows for frame time.
        Assert.Equal(1, GamePlayer.Instance.hotel.status);
        Assert.InRange(GamePlayer.Instance.hotel.cd_time - Time.realtimeSinceStartup, 2.0, 4.0);
        Assert.False(play.Shows("UIForHotel"));
        // No completion request is sent before the deadline.
        Assert.DoesNotContain("cmd=raiseCountTimeComplete", play.Sent("/sanguo/hotel"));

        // Waiting past the deadline makes the client send raiseCountTimeComplete by itself; the
        // level becomes 7 and the city label follows.
        play.Do("wait 4");

        Assert.Contains("cmd=raiseCountTimeComplete", play.Sent("/sanguo/hotel"));
        Assert.Equal(7, GamePlayer.Instance.hotel.level);
        Assert.Equal("LV.7", play.Label("3DLabelCamera/KeZhan"));
        play.NothingThrown();
    }

    [Fact]
    public void SpeedingTheUpgradeWithGoldFinishesItOrSaysThereIsNotEnoughGold()
    {
        // With default replies the gold speed-up succeeds. Tapping the hotel again during the
        // upgrade reopens the panel with jiasushengji, at a cost of 12 gold.
        using (Play play = Open("Hotel"))
        {
            play.Do("click shengji");
            play.Do("tap Hotel");
            play.Do("click jiasushengji");
            Assert.Equal("12", play.Label("Hotel_ErjitishiGroup/tishixinxi_Label/DIYLabelParent/DIYText#2"));
            play.Do("click tishiYes");

            Assert.Equal(7, GamePlayer.Instance.hotel.level);
            Assert.Equal(508, GamePlayer.Instance.users.gold_num);
            Assert.Equal("LV.7", play.Label("3DLabelCamera/KeZhan"));
            play.NothingThrown();
        }
        // A second Play with speedRaiseUp refused for noGold: a toast is shown and the level stays
        // at 6.
        using (Play play = Open("Hotel", ("sanguo/hotel/speedRaiseUp", "{ \"flag\": 0, \"reason\": \"noGold\" }")))
        {
            play.Do("click shengji");
            play.Do("tap Hotel");
            play.Do("click jiasushengji");
            play.Do("click tishiYes");

            Assert.True(Toast(play, "您当前元宝数不足。"));
            Assert.Equal(6, GamePlayer.Instance.hotel.level);
            play.NothingThrown();
        }
    }

    [Fact]
    public void DianJiangTaiMovesAGeneralUpToTheGroupSizeAndSavesTheGroup()
    {
        using Play play = Open("Platform");

        // The troop figure is shown in shortened form, and two generals sit in the lower list.
        Assert.Equal("1.2W", play.Label("LabelGroup/guntan_num"));
        Assert.Equal(new[] { "张飞", "诸葛亮" }, new[] { "", "#2" }.Select(n => play.Label("WuJiangXiaForDianJiangTai/xingming" + n)));
        // The first chuzhan press moves 张飞 up; the second would exceed the group size, so it only
        // shows the full toast and 诸葛亮 stays below.
        play.Do("click chuzhan");
        play.Do("click chuzhan");

        Assert.True(Toast(play, "出战武将已满"));
        Assert.Equal("诸葛亮", play.Label("WuJiangXiaForDianJiangTai/xingming"));
        play.Do("click baocunjuntuan");

        // Index 1 is the save; index 0 is the load sent on opening. Empty places are sent as id 0.
        Assert.Equal("cmd=save&id1=101&id2=102&id3=103&id4=0&id5=0", play.Sent("/sanguo/groupConfig")[1]);
        Assert.Equal(new[] { "刘备", "关羽", "张飞" }, GamePlayer.Instance.DianJiangTaiGeneralList.Select(g => g.name));
        play.NothingThrown();
    }

    [Fact]
    public void ClosingDianJiangTaiWithUnsavedChangesAsksFirst()
    {
        using Play play = Open("Platform");
        // XieXia takes a general down without saving, so closing asks for confirmation.
        play.Do("click XieXia");
        play.Do("click UIForDianJiangTai/guanbi");

        Assert.Equal("您的军团配置可能有更改，是否不保存直接关闭？", play.Label("UIForConfirm/Label_neirong"));
        play.Do("click UIForConfirm/queding");

        Assert.False(play.Shows("UIForDianJiangTai"));
        // Only the opening groupConfig request was sent; closing without saving sends no save.
        Assert.Single(play.Sent("/sanguo/groupConfig"));
        play.NothingThrown();
    }

    [Fact]
    public void ThePrisonerOfTheFirstCellIsPutToWorkAndReleased()
    {
        using Play play = Open("Prison");

        // The first cell's prisoner name and level value are shown together in one label.
        Assert.Equal("曹孟德   -30", play.Label("UIForLaoFangWeiZheMoGroup/Label3_kongxian"));
        // Putting the prisoner to work sends miner with the level 30 and cage_index 1; the cell
        // then shows the coin result and a one-hour cooldown.
        play.Do("click Button_ZhuoKuangGong");

        Assert.Equal("cmd=miner&level=30&cage_index=1", play.Sent("/sanguo/prison").Last());
        Assert.EndsWith("终于带回了5000铜币。", play.Label("UIForLaoFangKongGroup/Label1_zhuzi"));
        Assert.Equal("距下次折磨奴隶还有01:00:00", play.Label("UIForLaoFangKongGroup/Label7_ShengYushiJian"));
        // Release sends liberate for the same cell, and the cell shows as empty.
        play.Do("click ButtonShiFangNew");

        Assert.Equal("cmd=liberate&cage_index=1", play.Sent("/sanguo/prison").Last());
        Assert.True(Toast(play, "你释放了曹孟德"));
        Assert.Equal(" — 空 —", play.Label("UIForLaoFangKongGroup/Label6_kongxian"));
        play.NothingThrown();
    }

    [Fact]
    public void TheTortureCooldownIsSkippedForGoldAndTheCellAskedAgain()
    {
        using Play play = Open("Prison");
        // Torture yields gold; JiaSu then asks to skip the cooldown, and its confirm button sits
        // in LaoFangJiaSuGroup.
        play.Do("click Button_ChouTa");

        Assert.EndsWith("终于交出了5元宝。", play.Label("UIForLaoFangKongGroup/Label1_zhuzi"));
        play.Do("click Button_JiaSu");
        play.Do("click LaoFangJiaSuGroup/tishiYes");

        string[] sent = play.Sent("/sanguo/prison");
        // The last three prison requests come in order: the speed-up query, the speed-up itself,
        // then main for level 1 to reload the cell. The gold label becomes 510.
        Assert.Equal(new[] { "cmd=speedUpClick&cage_index=1", "cmd=speedUp&cage_index=1", "cmd=main&level=1" }, sent.Skip(sent.Length - 3));
        Assert.Equal("510", play.Label("LabelGroup/yuanbao"));
        play.NothingThrown();
    }

    [Fact]
    public void ALockedCellSaysAtWhichLevelItOpens()
    {
        using Play play = Open("Prison");
        // Pressing the third, locked cell still requests main for level 3; the answer gives the
        // opening level, shown as a toast, and the info button is hidden.
        play.Do("click 3haolaofanghui");

        Assert.Equal("cmd=main&level=3", play.Sent("/sanguo/prison").Last());
        Assert.True(Toast(play, "本牢房40级才能开启哦！"));
        Assert.Equal("您还没有开启该牢房", play.Label("Label_weikaiqi"));
        Assert.False(play.Shows("Buttonqingbao"));
        play.NothingThrown();
    }

    [Fact]
    public void AnEmptyCellListsSlavesToCatchAndEnemiesByPage()
    {
        using Play play = Open("Prison");
        // The empty second cell lists slaves to catch; ChouRen switches the list to enemies,
        // requested three per page starting at page 1.
        play.Do("click 2haolaofanghui");
        play.Do("click Buttonzhuanuli");

        Assert.Equal(new[] { "孙仲谋", "袁本初" }, new[] { "", "#2" }.Select(n => play.Label("UIFor_ZhuaNuLi_Group/Label1_MingZi" + n)));
        play.Do("click ButtonChouRen");

        Assert.Equal("cmd=enemy&page_no=1&page_size=3", play.Sent("/sanguo/prison").Last());
        Assert.Equal(new[] { "曹孟德", "董仲颖", "马寿成" }, new[] { "", "#2", "#3" }.Select(n => play.Label("UIFor_ZhuaNuLi_Group/Label1_MingZi" + n)));
        // Page 1 of 2 shows the right arrow for the next page.
        Assert.Equal("1/2", play.Label("label_YeMa"));
        Assert.True(play.Shows("ButtonYouJianTou"));
        play.NothingThrown();
    }

    [Fact]
    public void TheTreasureCaveDigsForFreeAndTenTimesForGold()
    {
        using Play play = Open("TreasureCave");

        // With free digs left, the label reads as a remaining count (3 here) rather than a
        // countdown.
        Assert.Equal("今日剩余次数：", play.Label("Cangbaodong_Label_Zoucishu"));
        Assert.Equal("3", play.Label("Cangbaodong_Label_ZuoShengyu"));
        play.Do("click CangbaodongBtnMianfei");

        Assert.Equal(new[] { "铁矿石X2", "玉佩X3" }, new[] { "", "#2" }.Select(n => play.Label("baowuListGroup/Label_baowumingzi" + n)));
        // lingqu collects the free dig's treasures before the ten-gold dig is confirmed and sent
        // as digByGoldOk.
        play.Do("click UIForWabao/lingqu");
        play.Do("click CangbaodongBtn10Yuanbao");
        play.Do("click WabaotishiGroup/tishiYes");

        Assert.Contains("cmd=digByGoldOk", play.Sent("/sanguo/hole"));
        Assert.Equal(new[] { "铁矿石X4", "虎符X1", "铜钱袋X5" }, new[] { "", "#2", "#3" }.Select(n => play.Label("baowuListGroup/Label_baowumingzi" + n)));
        play.NothingThrown();
    }

    [Fact]
    public void WhileTheFreeDigWaitsItIsSpedUpForGoldOrRefusedWithoutGold()
    {
        (string, string) waiting = ("sanguo/hole/main", "{ \"flag\": 1, \"user_Id\": 10001, \"freeDigLeft\": 2, \"remainTime\": 600, \"digLeft\": 5, \"gold_num\": 520, \"curCoin\": 128000 }");
        using (Play play = Open("TreasureCave", waiting))
        {
            Assert.Equal("距下次挖宝：", play.Label("Cangbaodong_Label_Zoucishu"));
            // Pressing free dig while waiting asks to speed up; Skip(1) drops the opening main
            // request, leaving the query and the speed-up. Gold ends at 515 and next_time at 0.
            play.Do("click CangbaodongBtnMianfei");
            play.Do("click YuanbaojiasuGroup/tishiYes");

            Assert.Equal(new[] { "cmd=iffreeDigSpeed", "cmd=freeDigSpeed" }, play.Sent("/sanguo/hole").Skip(1));
            Assert.Equal("515", play.Label("Cangbaodong_Label_Yuanbaoshengyu"));
            Assert.Equal(0, GamePlayer.Instance.cangbaodong.next_time);
            play.NothingThrown();
        }
        // Both own replies apply; iffreeDigSpeed refused with reason 1000 gives a toast, and the
        // confirmation group never opens.
        using (Play play = Open("TreasureCave", waiting, ("sanguo/hole/iffreeDigSpeed", "{ \"flag\": 0, \"needGold\": 5, \"reason\": 1000 }")))
        {
            play.Do("click CangbaodongBtnMianfei");

            Assert.True(Toast(play, "您的元宝数不足."));
            Assert.False(play.Shows("YuanbaojiasuGroup"));
            play.NothingThrown();
        }
    }

    [Fact]
    public void ExploringBelowItsLevelIsRefused()
    {
        using Play play = Open("TreasureCave", ("sanguo/hole/explore", "{ \"flag\": 1, \"curLevel\": 20, \"needLevel\": 25 }"));
        play.Do("click CangbaodongBtnTanxian");

        Assert.True(Toast(play, " 探宝功能25级开启."));
        Assert.False(play.Shows("UIForTanxian"));
        play.NothingThrown();
    }
}
