using System.Linq;
using Xunit;

// The start (core.md J1-J6, J9, J11, J12, J16): from the Logo into the city on the game server stand-in.
public class StartTests
{
    // First run: the device-id account is registered, the server found, and the actor greeted; then into the city.
    public static Play EnterCity(params (string path, string json)[] own)
    {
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
}
