/*
 * Holds one shared WebSocket4Net chat client, reached through Instance. Connect builds the socket,
 * attaches the open, error, close and message handlers, and then opens it. SendMsg and CloseSocket
 * act on that same socket, and all four handlers have empty bodies.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;

public class ChatSocket
{
    
    static private ChatSocket _chatSocket;
    WebSocket4Net.WebSocket websocket;
    public ChatSocket()
    {
    }

    /// <summary>
    /// Creates the instance on the first read and returns that same object on every later read.
    /// </summary>
    static public ChatSocket Instance
    {
        get
        {
            if (_chatSocket == null)
            {
                _chatSocket = new ChatSocket();
            }
            return _chatSocket;
        }
    }

    public void Check()
    {
    }

    public void Connect()
    {
        websocket = new WebSocket4Net.WebSocket("ws://chat.example:8080/websocket/chat");
        websocket.Opened += new EventHandler(Websocket_Opened);
        websocket.Error += new EventHandler<SuperSocket.ClientEngine.ErrorEventArgs>(Websocket_Error);
        websocket.Closed += new EventHandler(Websocket_Closed);
        websocket.MessageReceived += new EventHandler<WebSocket4Net.MessageReceivedEventArgs>(Websocket_MessageReceived);
        websocket.Open();
        

    }
    public void SendMsg(string msg)
    {
        // Connect must have run first, because websocket is only assigned there.
        websocket.Send(msg);
    }

    public void CloseSocket()
    {
        // Before any Connect, websocket is null and this does nothing.
        if (websocket != null)
        {
            websocket.Close();
        }
    }

    void Websocket_Opened(object sender, EventArgs e)
    {
    }
    void Websocket_MessageReceived(object sender, WebSocket4Net.MessageReceivedEventArgs e)
    {
    }
    void Websocket_Error(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
    {
    }
    void Websocket_Closed(object sender, EventArgs e)
    {
    }

}
