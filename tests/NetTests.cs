/*
 * Checks the network core in two ways: NetIO.ReadJsonValue filling a message object from raw reply
 * bytes, and GameLogic.SendMsg posting through a local GameServer that answers from JSON files
 * laid out by request path. The tests share static singletons such as GamePlayer.Instance and
 * NetMessage, so the assembly attribute turns off parallel test runs. The send test resets that
 * shared state first, then pumps engine frames until the pending reply has been handled.
 */
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The net core: replies read into messages, and GameLogic.SendMsg.
public class NetTests
{
    /// <summary>
    /// Wraps reply text as the UTF-8 bytes of a NetIO, so a test can feed JSON straight to
    /// ReadJsonValue; the address is only passed to the constructor.
    /// </summary>
    static NetIO Reply(string json)
    {
        return new NetIO("http://127.0.0.1/x", Encoding.UTF8.GetBytes(json));
    }

    [Fact]
    public void ReplyFillsPropertiesNestedObjectsAndArraysFromTheTemplate()
    {
        // The message object is the template: its own fields and their types decide what the reply
        // fills.
        UserManager.getServerList msg = new UserManager.getServerList(null);
        // The reply holds a nested object and a two-element array; the second element leaves out
        // server_ip and adds cre_date as a fractional number.
        Reply("{\"flag\":1,\"errorMsg\":{\"dis_type\":2,\"descr\":\"维护中\"},\"serverList\":["
            + "{\"name\":\"一区\",\"id\":1,\"server_ip\":\"127.0.0.1\",\"server_port\":8500},"
            + "{\"name\":\"二区\",\"id\":2,\"cre_date\":1.5}]}").ReadJsonValue(msg);

        Assert.Equal(1, msg.flag);
        Assert.Equal(2, msg.errorMsg.dis_type);
        Assert.Equal("维护中", msg.errorMsg.descr);
        Assert.Equal(2, msg.serverList.Length);
        Assert.Equal(8500, msg.serverList[0].server_port);
        Assert.Equal("二区", msg.serverList[1].name);
        Assert.Equal(1.5, msg.serverList[1].cre_date);
        // A key absent from an array element leaves that field at string.Empty, not null.
        Assert.Equal(string.Empty, msg.serverList[1].server_ip);
    }

    [Fact]
    public void AnUnknownKeyIsSkippedWithItsValue()
    {
        UserManager.getServerList msg = new UserManager.getServerList(null);
        // The unknown key carries nested objects and an array, so the reader must skip the whole
        // value up to its closing brace; otherwise serverList after it would be misread.
        Reply("{\"flag\":1,\"nosuchkey\":{\"a\":[1,{\"b\":2}]},\"serverList\":[{\"name\":\"一区\"}]}").ReadJsonValue(msg);

        Assert.Equal(1, msg.flag);
        Assert.Equal("一区", msg.serverList[0].name);
    }

    [Fact]
    public void SendMsgPostsUrlAndBodyOnceWhilePendingAndHandsTheReplyBack()
    {
        // The server maps a request path to a file of the same relative path plus .json, so
        // common/login/getServerList answers the send below.
        string replies = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(replies, "common/login"));
        File.WriteAllText(Path.Combine(replies, "common/login/getServerList.json"), "{\"flag\":1,\"serverList\":[{\"name\":\"一区\"}]}");
        using GameServer server = new GameServer(replies);
        // Port 0 lets a free port be chosen; server.Url then carries it.
        server.Start(0);
        // Engine, net singleton and the pending-reply dictionary are cleared so nothing left by
        // another test counts as in flight.
        EngineHost.Reset();
        NetMessage.ResetInstance();
        GamePlayer.Instance.analysisDict.Clear();
        NetDataAnalysisBase.commonurl = server.Url;
        GameObject parent = new GameObject("UIParent");
        parent.tag = "UIParent";
        GameLogic logic = new GameObject("Main").AddComponent<GameLogic>();

        UserManager.getServerList msg = new UserManager.getServerList(null);
        // The first send is accepted; a second send of the same message type while the first is
        // pending returns false and sends nothing.
        Assert.True(logic.SendMsg(msg));
        Assert.False(logic.SendMsg(new UserManager.getServerList(null)));
        // Up to 300 frames with a 5 ms sleep each, stopping as soon as analysisDict is empty,
        // which marks the reply as handled.
        for (int i = 0; i < 300 && GamePlayer.Instance.analysisDict.Count > 0; i++)
        {
            EngineHost.RunFrame();
            System.Threading.Thread.Sleep(5);
        }

        // Exactly one request reached the server, which shows the refused second send never went
        // out.
        Assert.Single(server.Requests);
        Assert.Equal("/common/login/getServerList", server.Requests[0].Path);
        Assert.Equal("platid=7", server.Requests[0].Body);
        // The reply lands in the same object that was passed to SendMsg.
        Assert.Equal("一区", msg.serverList[0].name);
        // Once the reply has been handled, the same message type can be sent again.
        Assert.True(logic.SendMsg(new UserManager.getServerList(null)));
    }
}
