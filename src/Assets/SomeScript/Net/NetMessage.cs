/*
 * Shared holder for the session cookie and a locked first-in, first-out list of NetIO replies.
 * HTTPConnect callbacks add replies from worker threads. The reader peeks at the oldest reply with
 * ReceiveMessage and removes it only by calling RecvMsgCallBack(true). Send starts a new
 * HTTPConnect for each request.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetMessage
{
    private static NetMessage _netMessage;
    private List<NetIO> messageList;
    private System.Object msgLock;
    public string session = null;
    NetMessage()
    {
        messageList = new List<NetIO>();
        msgLock = new System.Object();
		session = null;
    }

    public static NetMessage Instance
    {
        get
        {
            if (_netMessage == null)
            {
                _netMessage = new NetMessage();
            }
            return _netMessage;
        }
    }

    /// <summary>
    /// Drops the old queue and session and starts from an empty instance.
    /// </summary>
    public static void ResetInstance()
    {
        if (_netMessage != null)
        {
            _netMessage.release();
            _netMessage = null;
        }
        _netMessage = new NetMessage();
    }

    ~NetMessage()
    {
        release();
    }

    void release()
    {
        messageList.Clear();
        // After release the old instance has no lock object, so it must not be used again.
        msgLock = null;
        session = null;
    }

    public bool Send(NetIO nio)
    {
        // An empty msg is sent as a request with no body.
        if (nio.msg.Equals(string.Empty))
        {
            return Send(nio.url);
        }
        else
        {
            return Send(nio.url, nio.msg);
        }
    }

    public bool Send(string uriString)
    {
        return HTTPConnect.CreatHTTPConnect().SendRequest(uriString, null);
   
    }

    bool Send(string uriString, string msg)
    {
        return HTTPConnect.CreatHTTPConnect().SendRequest(uriString, msg);
    }

    public void AddMessage(NetIO netIO)
    {
        lock (msgLock)
        {
            messageList.Add(netIO);
            
        }
    }

    NetIO GetMessage()
    {
        lock (msgLock)
        {
            if (messageList.Count > 0)
            {
                return messageList[0];
            }
            return null;
        }
    }
    void RemoveMessage()
    {
        lock (msgLock)
        {
            // Throws if the list is empty, so call RecvMsgCallBack(true) only after ReceiveMessage
            // has returned a message.
            messageList.RemoveAt(0);
        }
    }

    public NetIO ReceiveMessage()
    {
        return GetMessage();
    }

    public void RecvMsgCallBack(bool success)
    {
        // On false, the message stays at the head and ReceiveMessage returns it again.
        if (success)
        {
            RemoveMessage();
        }
    }

}
