/*
 * Tests the start of the game: boot, account registration and login, server choice, role creation,
 * entering the city, and what happens there on refresh, timers, escape, a lost connection and a
 * failed start. Each test builds a Play, drives it with text commands ("click", "type", "wait",
 * "key"), and checks the rendered Screen text, widget labels, what is showing, and the request
 * bodies recorded per path by Sent. Constructor tuples replace the reply for one path (written
 * without the leading slash that Sent uses). Passing a prefs file path lets one Play save what a
 * later Play loads.
 */
using System.Linq;
using Xunit;

// The start: from the Logo into the city on the game server stand-in.
public class StartTests
{
    // First run: the device-id account is registered, the server found, and the actor greeted; then into the city.
    public static Play EnterCity(params (string path, string json)[] own)
    {
        // The first click registers the device account and checks it, and the second click enters
        // the city. Other test files reuse this method, so a change to the start flow changes all
        // of them.
        Play play = new Play(own);
        play.Do("click kaishiyouxi");
        play.Do("click kaishiyouxi");
        return play;
    }

    [Fact]
    public void BootShowsTheLoginScreenWithTheNewServer()
    {
        using Play play = new Play();
        Assert.Contains("== Login ==", play.Screen);
        Assert.Equal("1区 桃园", play.Label("fuwuqi_Label"));
        // The new-server request goes out once at boot with no input from the player. The
        // returning-player test asserts that it is absent once an account has been saved.
        Assert.Single(play.Sent("/common/login/selectNewServer"));
        play.NothingThrown();
    }

    [Fact]
    public void EnteringTheGameShowsTheCityHud()
    {
        using Play play = EnterCity();
        Assert.Contains("== MyCountry ==", play.Screen);
        Assert.Equal("刘玄德", play.Label("xingming"));
        Assert.Equal("12W", play.Label("yinliang"));
        Assert.Equal("520", play.Label("yuanbao"));
        Assert.Single(play.Sent("/sanguo/start360"));
        play.NothingThrown();
    }

    [Fact]
    public void FirstStartRegistersTheDeviceAccountThenChecksIt()
    {
        using Play play = new Play();
        play.Do("click kaishiyouxi");
        string device = UnityEngine.SystemInfo.deviceUniqueIdentifier;
        // The registration body uses the device id as both user name and password, with platid=7.
        Assert.Equal(new[] { "username=" + device + "&password=" + device + "&platid=7" }, play.Sent("/common/login/register"));
        Assert.Single(play.Sent("/common/login/checkUser"));
        Assert.Equal("您好!刘玄德", play.Label("user_Label"));
        Assert.Contains("toast   \"登陆成功！请开始游戏\"", play.Screen);
        // A three-second wait is enough for the login toast to disappear from the screen.
        play.Do("wait 3");
        Assert.DoesNotContain("toast", play.Screen);
    }

    [Fact]
    public void RegisteringAnAccountNeedsTwoMatchingPasswords()
    {
        using Play play = new Play();
        play.Do("click dengluzhanghao_Btn");
        play.Do("click zhucezhanghao_di");
        play.Do("type zhanghao zhaoyun");
        play.Do("type mima 12345");
        play.Do("type querenmima 12345");
        play.Do("click queren");
        play.Do("type mima 123456");
        play.Do("click queren");
        Assert.Contains("两次输入密码不一致", play.Screen);
        // The register path stays empty after both clicks, so the first click, with a matching
        // pair of five-character passwords, sent nothing either.
        Assert.Empty(play.Sent("/common/login/register"));

        play.Do("type querenmima 123456");
        play.Do("click queren");
        // After registering, the same body goes to checkUser. The later game login drops platid.
        Assert.Equal(new[] { "username=zhaoyun&password=123456&platid=7" }, play.Sent("/common/login/register"));
        Assert.Equal(new[] { "username=zhaoyun&password=123456&platid=7" }, play.Sent("/common/login/checkUser"));
        play.Do("click kaishiyouxi");
        Assert.Equal(new[] { "username=zhaoyun&password=123456" }, play.Sent("/sanguo/userlogin"));
    }

    // On a phone that used its device account, a name the server refuses is told, not turned into the device's login.
    [Fact]
    public void ARefusedRegistrationSaysWhy()
    {
        using Play play = new Play(("common/login/register", "{\"flag\":0,\"reason\":\"用户名已存在\"}"));
        // Saving the device id as the username makes the phone look as if it already used the
        // device account.
        UnityEngine.PlayerPrefs.SetString("username", UnityEngine.SystemInfo.deviceUniqueIdentifier);
        play.Do("click dengluzhanghao_Btn");
        play.Do("click zhucezhanghao_di");
        play.Do("type zhanghao zhaoyun");
        play.Do("type mima 123456");
        play.Do("type querenmima 123456");
        play.Do("click queren");
        Assert.Contains("toast   \"用户名已存在\"", play.Screen);
        // A refused registration stops there and no check follows.
        Assert.Empty(play.Sent("/common/login/checkUser"));
    }

    [Fact]
    public void LoggingIntoATypedAccountChecksIt()
    {
        using Play play = new Play();
        play.Do("click dengluzhanghao_Btn");
        play.Do("type zhanghao guanyu");
        play.Do("type mima abcdef");
        play.Do("click queren");
        Assert.Equal(new[] { "username=guanyu&password=abcdef&platid=7" }, play.Sent("/common/login/checkUser"));
        Assert.Equal("您好!刘玄德", play.Label("user_Label"));
    }

    [Fact]
    public void ChoosingAServerSelectsItForTheAccount()
    {
        using Play play = new Play();
        play.Do("click kaishiyouxi");
        play.Do("click fuwuqi");
        Assert.Equal("3区 长坂", play.Label("FuWuQi_XuanXiang_Group/Label#3"));
        play.Do("click Btn#2");
        play.Do("click select_Button");
        Assert.Equal("2区 赤壁", play.Label("fuwuqi_Label"));
        // user_id=10001 is the account id that checkUser returns. Choosing Btn#2 sends server_id=2
        // and updates the login label.
        Assert.Equal(new[] { "user_id=10001&server_id=2" }, play.Sent("/common/login/selectServer"));
        Assert.False(play.Shows("FuWuQi_Group/select_Button"));
    }

    [Fact]
    public void AnAccountWithoutARoleCreatesOne()
    {
        using Play play = new Play(("common/login/checkUser", "{\"flag\":1,\"user_id\":10001,\"server_ip\":\"127.0.0.1\",\"server_port\":\"8500\",\"last_login_server\":\"1区 桃园\",\"last_login_actor\":\"\",\"is_new\":0}"));
        play.Do("click kaishiyouxi");
        play.Do("click saizi");
        Assert.Single(play.Sent("/sanguo/userinit"));
        play.Do("click start_Button");
        Assert.StartsWith("user_id=10001&name=", play.Sent("/sanguo/userlogon").Single());
        Assert.Contains("== MyCountry ==", play.Screen);
    }

    [Fact]
    public void RefreshingTheCityLoadsItAgain()
    {
        using Play play = EnterCity();
        play.Do("click shuaxin");
        // Two start360 requests: one from entering the city, one from the refresh.
        Assert.Equal(2, play.Sent("/sanguo/start360").Length);
        Assert.Contains("== MyCountry ==", play.Screen);
        play.NothingThrown();
    }

    [Fact]
    public void ArmyOrdersComeBackWhenTheirTimeIsUp()
    {
        using Play play = EnterCity();
        Assert.Equal("8", play.Label("lingpai"));
        play.Do("wait 5");
        // Five seconds later an addOrder request goes out, and the counter moves from 8 to 9.
        Assert.Equal(new[] { "cmd=addOrder" }, play.Sent("/sanguo/order"));
        Assert.Equal("9", play.Label("lingpai"));
    }

    [Fact]
    public void EscapeAsksBeforeQuitting()
    {
        using Play play = EnterCity();
        play.Do("key escape");
        Assert.Equal("你确定要退出游戏么？", play.Label("UIForConfirm/Label_neirong"));
        play.Do("click UIForConfirm/queding");
        Assert.True(UnityEngine.EngineHost.QuitRequested);
    }

    [Fact]
    public void ALostConnectionInTheCityOffersToLogInAgain()
    {
        using Play play = EnterCity();
        // Deleting the addOrder reply file makes the next order tick fail, which brings up the
        // reconnect dialog. The count of 2 includes the userlogin sent when entering the city.
        System.IO.File.Delete(System.IO.Path.Combine(play.RepliesDir, "sanguo/order/addOrder.json"));
        play.Do("wait 5");
        Assert.True(play.Shows("UIForChongXinLianJie/queding"));
        play.Do("click UIForChongXinLianJie/queding");
        Assert.Equal(2, play.Sent("/sanguo/userlogin").Length);
    }

    [Fact]
    public void AReturningPlayerStartsWithTheSavedAccountAndSettings()
    {
        // A fresh temporary directory keeps each run's prefs file separate from other runs.
        string prefs = System.IO.Path.Combine(System.IO.Directory.CreateTempSubdirectory("sanguo-prefs").FullName, "prefs.json");
        using (Play first = new Play(prefs))
        {
            first.Do("click dengluzhanghao_Btn");
            first.Do("type zhanghao caocao01");
            first.Do("type mima secret88");
            first.Do("click queren");
            first.Do("click kaishiyouxi");
            first.Do("click shezhi");
            first.Do("click YinYueItem/kai");
            first.Do("click UIForSheZhi/queding");
        }
        using Play play = new Play(prefs);
        // With an account saved, boot skips the new-server request and checks the saved
        // credentials at once.
        Assert.Empty(play.Sent("/common/login/selectNewServer"));
        Assert.Equal(new[] { "username=caocao01&password=secret88&platid=7" }, play.Sent("/common/login/checkUser"));
        Assert.Equal("您好!曹孟德", play.Label("user_Label"));
        Assert.Equal("2区 赤壁", play.Label("fuwuqi_Label"));
        play.Do("click kaishiyouxi");
        Assert.Contains("== MyCountry ==", play.Screen);
        // The music switched off in the first session stays off, and the settings panel shows its
        // off state.
        Assert.False(UnityEngine.GameObject.Find("AudioManager_Music/main_interface_music").GetComponent<UnityEngine.AudioSource>().isPlaying);
        play.Do("click shezhi");
        Assert.True(play.Shows("YinYueItem/guan"));

        // Logging in again after a lost connection reaches the game server through the login setting.
        System.IO.File.Delete(System.IO.Path.Combine(play.RepliesDir, "sanguo/order/addOrder.json"));
        play.Do("wait 5");
        play.Do("click UIForChongXinLianJie/queding");
        Assert.Equal(2, play.Sent("/sanguo/userlogin").Length);
    }

    [Fact]
    public void AFailedStartShowsTheLoginFailure()
    {
        using Play play = EnterCity(("sanguo/start360", "{\"flag\":0}"));
        // A start360 reply with flag 0 leaves the player on the login screen with the failure
        // dialog open.
        Assert.Contains("== Login ==", play.Screen);
        Assert.True(play.Shows("UIForDengLuShiBai/queding"));
    }
}
