/*
 * Exercises friends, mail, message logs and announcements by clicking through the city HUD with
 * the shared Play helper and checking labels, toasts, HUD marks and the request bodies sent to
 * /sanguo/friend, /sanguo/news and /sanguo/notice. Each test starts from StartTests.EnterCity, a
 * few of them with canned replies for the notice lists. Badge reads a HUD mark's scale, which the
 * tests expect to be one while the mark shows and zero once it is cleared. Some values are checked
 * straight on GamePlayer.Instance or on components found by object path.
 */
using UnityEngine;
using Xunit;

// Friends, mail, the messages panel and the announcements.
public class SocialTests
{
    /// <summary>
    /// Returns the local scale of the object found by its path; the tests treat Vector3.one as a
    /// shown mark and Vector3.zero as a hidden one.
    /// </summary>
    static Vector3 Badge(string path)
    {
        return GameObject.Find(path).transform.localScale;
    }

    // The friends list comes in pages of eight (page 2 asked as soon as page 1 is placed); a friend's card mails and deletes.
    [Fact]
    public void AFriendsCardSendsAMailAndDeletesTheFriend()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click haoyou");
        // Both pages are asked right on opening, eight friends per page.
        Assert.Equal(new[] { "cmd=friendView&page_no=1&page_size=8", "cmd=friendView&page_no=2&page_size=8" }, play.Sent("/sanguo/friend"));
        Assert.Equal("关云长", play.Label("UIForFriend_Haoyouka_Group/mingzi_Label#2"));
        Assert.Equal("庞士元", play.Label("UIForFriend_Haoyouka_Group/mingzi_Label#6"));

        play.Do("click UIForFriend_Haoyouka_Group/button#2");
        Assert.Equal("等级：18", play.Label("UIForFriend_tanchu_Group/level_Label"));
        play.Do("click youjian");
        // The mail title is read from the UITextField component, which is filled in from the
        // chosen friend's name.
        Assert.Equal("发送给关云长的邮件", GameObject.Find("biaoti/biaoti_Text").GetComponent<UITextField>().Text);
        play.Do("type neirong_Text 明日攻城");
        play.Do("click fasong");
        Assert.Contains("toast   \"发送成功\"", play.Screen);
        play.Do("click shanchu");
        Assert.Contains("toast   \"关云长已不再是你的好友了！\"", play.Screen);

        // Sent is taken once and searched twice, for the mail body and for the delete request,
        // both carrying the same friend id.
        string[] sent = play.Sent("/sanguo/friend");
        Assert.Contains("cmd=messageSend&friend_id=20001&title=发送给关云长的邮件&content=明日攻城", sent);
        Assert.Contains("cmd=friendDelete&friend_id=20001", sent);
        play.NothingThrown();
    }

    [Fact]
    public void TheSystemAccountsCardOffersNoMailNorDelete()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click haoyou");
        play.Do("click UIForFriend_Haoyouka_Group/button");
        // The system account's card shows its camp as none and offers only the back button.
        Assert.Equal("阵营： 无", play.Label("UIForFriend_tanchu_Group/cam_Label"));
        Assert.False(play.Shows("UIForFriend_tanchu_Group/youjian"));
        Assert.False(play.Shows("UIForFriend_tanchu_Group/shanchu"));
        Assert.True(play.Shows("UIForFriend_tanchu_Group/fanhui"));
    }

    // Opening the requests tab (from the friends' second page) asks its first page and clears the HUD badge; accepting or refusing sends the sender and asks for the list again.
    [Fact]
    public void TheRequestsTabClearsTheBadgeAndAcceptsOrRefuses()
    {
        using Play play = StartTests.EnterCity();
        // The friends mark starts shown and must be zero after the requests tab opens.
        Assert.Equal(Vector3.one, Badge("UIMainForMyCountry/DownGroup/haoyou/tanhao"));
        play.Do("click haoyou");
        play.Do("click jiantouyou");
        Assert.Equal("2/2", play.Label("UIForFriend/yema_Label"));
        play.Do("click haoyouqingqiu_back");
        // [^1] takes the newest body: opening the tab asks its first page, four requests per page.
        Assert.Equal("cmd=friendReqView&page_no=1&page_size=4", play.Sent("/sanguo/friend")[^1]);
        Assert.Equal("您一共收到2条好友请求", play.Label("qingqiushu_Label"));
        Assert.Equal("夏侯元让", play.Label("UIForFriend_Qingqiu_Group/name_Label#2"));
        // Opening the requests tab resets the player's friends counter to 0 along with the mark.
        Assert.Equal(0, GamePlayer.Instance.users.friends);
        Assert.Equal(Vector3.zero, Badge("UIMainForMyCountry/DownGroup/haoyou/tanhao"));

        // tongyi#2 accepts the second request, so the sender id is the second sender's; jujue
        // refuses the first.
        play.Do("click tongyi#2");
        Assert.Contains("cmd=friendReqOk&sender_id=40002", play.Sent("/sanguo/friend"));
        play.Do("click jujue");
        Assert.Contains("cmd=friendReqCancel&sender_id=40001", play.Sent("/sanguo/friend"));
        // Three list requests: one on opening the tab and one after each of the accept and the
        // refuse.
        Assert.Equal(3, System.Array.FindAll(play.Sent("/sanguo/friend"), b => b.StartsWith("cmd=friendReqView")).Length);
        play.NothingThrown();
    }

    [Fact]
    public void StrangersAreAddedAllAtOnceOrOneByCard()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click haoyou");
        play.Do("click moshengren_back");
        play.Do("click yijian");
        // The add-all request repeats friend_id once for each stranger listed.
        Assert.Contains("cmd=friendAddSendAll&friend_id=30001&friend_id=30002&friend_id=30003", play.Sent("/sanguo/friend"));
        Assert.Equal("周公瑾", play.Label("UIForFriend_Haoyouka_Group/mingzi_Label#2"));

        play.Do("click UIForFriend_Haoyouka_Group/button#2");
        // A stranger's card has no mail button; it offers an add button, which hides once the
        // request is sent.
        Assert.False(play.Shows("UIForFriend_tanchu_Group/youjian"));
        play.Do("click tianjiahaoyou");
        Assert.Contains("cmd=friendAddSend&friend_id=30002", play.Sent("/sanguo/friend"));
        Assert.Contains("toast   \"好友请求已发送\"", play.Screen);
        Assert.False(play.Shows("UIForFriend_tanchu_Group/tianjiahaoyou"));
    }

    // The typed name goes to the server; a player found shows its prompt, an unknown one the reason.
    [Fact]
    public void SearchShowsThePromptOrTheReason()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click haoyou");
        play.Do("click chazhaohaoyou_back");
        play.Do("type searchStr 无名氏");
        // The first search uses a name the reply does not know, so the toast shows the reason
        // instead of a player.
        play.Do("click chazhao");
        Assert.Contains("toast   \"没有找到该玩家\"", play.Screen);
        play.Do("type searchStr 关云长");
        play.Do("click chazhao");
        Assert.Contains("toast   \"找到玩家 关云长 等级18\"", play.Screen);
        // The searched name is sent as searchKey without change.
        Assert.Contains("cmd=friendFindView&searchKey=关云长", play.Sent("/sanguo/friend"));
    }

    // Reading the unread mails lowers the unread count to zero (a mail read again counts once) and hides both badges; the system's mail cannot be answered.
    [Fact]
    public void ReadingTheUnreadMailsClearsTheBadge()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click xinxi");
        // Opening the messages panel asks two mail pages of five straight away.
        Assert.Equal(new[] { "cmd=newsView&kindId=1&page_No=1&page_Size=5", "cmd=newsView&kindId=1&page_No=2&page_Size=5" }, play.Sent("/sanguo/news"));
        // The times are shown relative, from seconds up to days.
        Assert.Equal("30秒前", play.Label("UIMailForXinXi/time"));
        Assert.Equal("3天前", play.Label("UIMailForXinXi/time#5"));
        Assert.Equal("1/2", play.Label("UIForXinXi/yema_Label"));
        Assert.Equal(2, GamePlayer.Instance.count_NotRead);

        play.Do("click chakan");
        Assert.Equal("兄长，曹军将至，请借精兵三千守新野。", play.Label("UIMailShow/contentLabel"));
        // Opening the first unread mail lowers the count from 2 to 1, but the mark stays shown
        // while any mail is unread.
        Assert.Equal(1, GamePlayer.Instance.count_NotRead);
        Assert.Equal(Vector3.one, Badge("UIMainForMyCountry/DownGroup/xinxi/tanhao"));
        play.Do("click UIMailShow/fanhui");
        play.Do("click chakan");
        // Reading the same mail again leaves the count at 1, so each mail is counted once.
        Assert.Equal(1, GamePlayer.Instance.count_NotRead);
        play.Do("click UIMailShow/fanhui");
        play.Do("click chakan#2");
        // The second mail is the system's, so its reply button is disabled.
        Assert.Contains("UIMailShow/huifu (disabled)", play.Screen);
        Assert.Equal(0, GamePlayer.Instance.count_NotRead);
        // With the count at zero the status value is 0 and the mark is hidden.
        Assert.Equal(0, GamePlayer.Instance.users.xinxiStatus);
        Assert.Equal(Vector3.zero, Badge("UIMainForMyCountry/DownGroup/xinxi/tanhao"));
        play.NothingThrown();
    }

    [Fact]
    public void AMailIsAnsweredThenDeleted()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click xinxi");
        play.Do("click chakan");
        play.Do("click huifu");
        // Answering fills the recipient with the sender's name, and the reply goes out as a friend
        // message with a title built from that name.
        Assert.Equal("关云长", GameObject.Find("shoujianren/shoujianren_Text").GetComponent<UITextField>().Text);
        play.Do("type neirong_Text 三千精兵即日启程");
        play.Do("click fasong");
        Assert.Contains("toast   \"发送成功\"", play.Screen);
        Assert.Contains("cmd=messageSend&friend_id=20001&title=发送给关云长的邮件&content=三千精兵即日启程", play.Sent("/sanguo/friend"));

        play.Do("click UIMailShow/shanchu");
        // The delete request carries the current page, the mail id and the page size, and the list
        // is shown again, so the remaining system mail comes first.
        Assert.Contains("cmd=newsDelete&kindId=1&page_No=1&news_Id=901&page_Size=5", play.Sent("/sanguo/news"));
        Assert.Equal("系统管理员", play.Label("UIMailForXinXi/fasongren"));
        play.NothingThrown();
    }

    // Each log tab shows "text#id" lines; a line naming a player visits that city, a line with id 0 has no visit button.
    [Fact]
    public void ALogLineVisitsTheCityItNames()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click xinxi");
        play.Do("click fangwenhui");
        Assert.Equal("关云长拜访了您的城池，为农田加速10分钟", play.Label("UIOtherForXinXi/stringLabel"));
        play.Do("click jingonghui");
        Assert.Equal("您进攻吕奉先失败，损失士兵300", play.Label("UIOtherForXinXi/stringLabel#2"));
        play.Do("click fangshouhui");
        Assert.Equal("山贼来袭，已被击退", play.Label("UIOtherForXinXi/stringLabel#3"));
        // The third defence line has id 0, so its Btn#3 is not shown.
        Assert.False(play.Shows("UIOtherForXinXi/Btn#3"));
        Assert.Equal(new[] { "cmd=newsView&kindId=3&page_No=1&page_Size=5", "cmd=newsView&kindId=4&page_No=1&page_Size=5",
            "cmd=newsView&kindId=2&page_No=1&page_Size=5" }, play.Sent("/sanguo/news")[2..]);

        play.Do("click UIOtherForXinXi/Btn");
        // Visiting switches the scene, seen in the dump's OtherCountry header, and the visit
        // request names the player of the first line.
        Assert.Contains("== OtherCountry ==", play.Screen);
        Assert.Equal(new[] { "cmd=friendVisit&friend_id=40001&next_page=0" }, play.Sent("/sanguo/friend"));
    }

    [Fact]
    public void ThePrisonsIntelligenceOpensTheDefenceTab()
    {
        using Play play = StartTests.EnterCity();
        play.Do("tap Prison");
        play.Do("click Buttonqingbao");
        // Only the defence log is asked: opening from the prison goes straight to kindId 2 without
        // the mail pages.
        Assert.Equal(new[] { "cmd=newsView&kindId=2&page_No=1&page_Size=5" }, play.Sent("/sanguo/news"));
        Assert.Equal("曹孟德率军来犯，我军守城成功，损失士兵120", play.Label("UIOtherForXinXi/stringLabel"));
    }

    // The special tab opens on its first notice; claiming its reward sets the resources the reply holds and the HUD shows them.
    [Fact]
    public void ClaimingANoticesRewardRaisesTheResources()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click gonggao");
        // Opening the announcements asks the special list and then shows its first notice, id 11.
        Assert.Equal(new[] { "cmd=subMain&kind=1", "cmd=shownotice&noticeId=11" }, play.Sent("/sanguo/notice"));
        Assert.Equal("开服期间登录即可领取元宝50、铜币5000。", play.Label("TeshuText/neirong"));

        play.Do("click lingqu");
        Assert.Contains("toast   \"恭喜您获得元宝*50\"", play.Screen);
        // 570 gold and 133000 copper are the totals the claim reply holds; the HUD label shows the
        // same gold.
        Assert.Equal(570, GamePlayer.Instance.users.gold_num);
        Assert.Equal(133000, GamePlayer.Instance.users.coin_num);
        Assert.Equal("570", play.Label("LabelGroup/yuanbao"));
        // After the claim the button stays drawn but disabled.
        Assert.Contains("UIForGongGao/lingqu (disabled)", play.Screen);
        play.NothingThrown();
    }

    // shownotice: reason 5 (an int over the base string) = condition not reached; status 2 = already claimed.
    [Fact]
    public void ANoticeShowsItsConditionNotReachedOrAlreadyClaimed()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click gonggao");
        play.Do("click titleBtn#2");
        // The second notice has not reached its condition, so the disabled "not reached" button
        // replaces the claim button.
        Assert.Contains("UIForGongGao/lingquWeidadao (disabled)", play.Screen);
        Assert.False(play.Shows("UIForGongGao/lingqu"));
        play.Do("click titleBtn#3");
        // The third is already claimed: a disabled claim button and no "not reached" button.
        Assert.Contains("UIForGongGao/lingqu (disabled)", play.Screen);
        Assert.False(play.Shows("UIForGongGao/lingquWeidadao"));
        play.NothingThrown();
    }

    [Fact]
    public void ALongUpdateNoticeOpensInTheDetailView()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click gonggao");
        play.Do("click gengxinhui");
        // A long update notice is cut and ends with the prompt to open the detail view; the back
        // button of that view is hidden until it opens.
        Assert.EndsWith("... 请点击详细", ((SpriteText)GameObject.Find("TeshuText/neirong").GetComponent<CLUILabel>()).Text);
        Assert.False(play.Shows("UIForGongGao/fanhui_xiangxi"));
        play.Do("click xiangxixinxi");
        Assert.True(play.Shows("UIForGongGao/fanhui_xiangxi"));
        Assert.Equal("版本更新说明", play.Label("xiangxi_Title_Label"));
        // The full text is read from the label inside the detail list, not from the cut preview.
        Assert.StartsWith("1. 新增军团战玩法", GameObject.Find("list_xiangxi/xiangxi_Content_Label/Label").GetComponent<CLUILabel>().Text);
        play.NothingThrown();
    }

    // No special notices: the panel opens with nothing chosen. An update notice tall by its line breaks but under fifty characters is cut whole.
    [Fact]
    public void AnEmptySpecialListAndAShortTallUpdateNoticeOpen()
    {
        using Play play = StartTests.EnterCity(("sanguo/notice/subMain.kind=1", "{\"flag\":1,\"sys_notice\":[]}"),
            ("sanguo/notice/subMain.kind=0", "{\"flag\":1,\"sys_notice\":[{\"id\":21,\"title\":\"更新\",\"content\":\"一\\n二\\n三\\n四\\n五\\n六\\n七\\n八\\n九\\n十\"}]}"));
        play.Do("click gonggao");
        // With an empty special list only the list is asked; no shownotice follows, and no claim
        // button shows.
        Assert.Equal(new[] { "cmd=subMain&kind=1" }, play.Sent("/sanguo/notice"));
        Assert.False(play.Shows("UIForGongGao/lingqu"));
        play.Do("click gengxinhui");
        // Ten characters and nine line breaks make 19 characters, under fifty, so the whole text
        // is kept and only the prompt is added.
        Assert.Equal("一\n二\n三\n四\n五\n六\n七\n八\n九\n十... 请点击详细", ((SpriteText)GameObject.Find("TeshuText/neirong").GetComponent<CLUILabel>()).Text);
        play.NothingThrown();
    }

    // The helper tab needs no server: at level 35 twelve of the thirteen texts are unlocked and the last unlocked one is shown.
    [Fact]
    public void TheHelperTabUnlocksTextsByLevel()
    {
        using Play play = StartTests.EnterCity();
        play.Do("click gonggao");
        play.Do("click zhushouhui");
        Assert.Equal("精英战役", play.Label("TeshuText/biaoti"));
        // SetCount reports the unlocked helper texts, twelve at this level, and the notice
        // requests remain the two from opening, since the helper tab sends none.
        Assert.Equal(12, GameObject.Find("UIForGongGao").GetComponent<UIForGongGao>().SetCount());
        Assert.Equal(new[] { "cmd=subMain&kind=1", "cmd=shownotice&noticeId=11" }, play.Sent("/sanguo/notice"));
    }
}
