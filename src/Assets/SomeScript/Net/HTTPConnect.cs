/*
 * Sends one form-encoded POST per instance and queues the reply in NetMessage. SendRequest builds
 * the request with the saved session cookie. WaitResponse writes any body, starts the response
 * asynchronously and arms a timeout. The allDone event holds RespCallback until the body is
 * written; it opens at once when there is no body, or when the timeout fires. RespCallback reads
 * the whole body, keeps the first session cookie and queues a NetIO keyed by url?msg. Failures
 * queue a NetIO with an empty msg under the same key instead.
 */
using UnityEngine;
using System.Net;
using System;
using System.Threading;
using System.Text;
using System.IO;
using System.Collections.Generic;


public class HTTPConnect
{
    private class RequestState
    {
        public List<byte> requestData;
        public byte[] BufferRead;
        public HttpWebRequest request;
        public HttpWebResponse response;
        public Stream streamResponse;
        public RequestState(int bufferSize)
        {
            BufferRead = new byte[bufferSize];
            this.requestData = new List<byte>();
            request = null;
            streamResponse = null;
        }
    }

    const int BUFFER_SIZE = 1024;
    public const string ContentType = "application/x-www-form-urlencoded";
    HttpWebRequest request;
    byte[] netBytes = null;
    ManualResetEvent allDone;
    /// <summary>
    /// Milliseconds passed to RegisterWaitForSingleObject, so 18000 gives 18 seconds; the field is
    /// static and applies to every later request.
    /// </summary>
    public static int DefaultTimeout = 18000;
    string url;
    string msg;
    bool success = false;

    /// <summary>
    /// Each request needs its own instance, because url, msg, request and allDone are per-instance
    /// fields.
    /// </summary>
    public static HTTPConnect CreatHTTPConnect()
    {
        HTTPConnect hTTPConnect = new HTTPConnect();
        return hTTPConnect;
    }

    public bool SendRequest(string uriString, string _msg = null)
    {
        success = true;
        url = uriString;
        msg = _msg;
        if (_msg != null)
        {
            netBytes = new UTF8Encoding().GetBytes(msg);
        }
        else
        {
            netBytes = null;
        }
        try
        {
            allDone = new ManualResetEvent(false);
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = ContentType;
            if (NetMessage.Instance.session != null)
            {
                request.Headers.Add("Cookie", NetMessage.Instance.session);
            }
            WaitResponse();

        }
        catch (Exception ex)
        {
            // Setup failed: an entry with an empty msg is still queued, so the reader still sees a
            // reply. When msg is null, the key is the url followed by ?.
            NetIO netIO = new NetIO(url, null);
            netIO.key = url + "?" + msg;
            NetMessage.Instance.AddMessage(netIO);
            Debug.Log("SendRequest Catch Exception:\n" + ex.ToString());
            success = false;
        }
        return success;
    }

   void WaitResponse()
    {
        try
        {
            
            if (netBytes != null)
            {
                request.ContentLength = netBytes.Length;
                // No callback is given, so EndGetRequestStream inside ReadReqCallback blocks until
                // the stream is ready, and the body is written on this thread before the response
                // is requested.
                ReadReqCallback(request.BeginGetRequestStream(null, request));
            }
            else
            {
                allDone.Set();
            }
            
            RequestState requestState = new RequestState(BUFFER_SIZE);
            requestState.request = request;
            IAsyncResult result = request.BeginGetResponse(new AsyncCallback(RespCallback), requestState);
            // If the response handle is not signaled within DefaultTimeout, TimeoutCallback runs
            // once with timedOut true.
            ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(TimeoutCallback), request, DefaultTimeout, true);
        }
        catch (Exception ex)
        {
			throw ex;
        }
    }

	/// <summary>
	/// Opens allDone before aborting so RespCallback does not wait forever. The abort makes
	/// EndGetResponse fail, so RespCallback's catch queues the empty reply.
	/// </summary>
	void TimeoutCallback(object state, bool timedOut)
    {
        if (timedOut)
        {
            success = false;
            HttpWebRequest request = state as HttpWebRequest;
            if (request != null)
            {
                 allDone.Set();
                request.Abort();
            }
        }
    }

    void ReadReqCallback(IAsyncResult asynchronousResult)
    {
        try
        {
            HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
            Stream postStream = request.EndGetRequestStream(asynchronousResult);
            postStream.Write(netBytes, 0, netBytes.Length);
            postStream.Close();
            allDone.Set();
        }
        catch (Exception ex)
        {
			Debug.Log("ReadReqCallback Catch Exception:\n" + ex.ToString());
			throw;
        }
    }

    void RespCallback(IAsyncResult asynchronousResult)
    {
        try
        {
            // Blocks this pool thread until the body is written, the request had no body, or the
            // timeout fired.
            allDone.WaitOne();
            // State of request is asynchronous.
            RequestState requestState = (RequestState)asynchronousResult.AsyncState;
            HttpWebRequest request = requestState.request;
            requestState.response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
            // Read the response into a Stream object.
            requestState.streamResponse = requestState.response.GetResponseStream();
            // count starts at 1 to enter the loop, which ends when Read returns 0; a 2500-byte
            // body reads 1024, 1024, 452, then 0.
            int count = 1;
            while (count > 0)
            {
                // Read may return fewer than BUFFER_SIZE bytes, and GetBytes keeps only the first
                // count, so leftover buffer bytes are not appended.
                count = requestState.streamResponse.Read(requestState.BufferRead, 0, BUFFER_SIZE);
                // Pass the collected data back.
                requestState.requestData.AddRange(GetBytes(requestState.BufferRead, count));
            }
            // Only the first Set-Cookie seen is kept, cut before the first ';', so "sid=1; Path=/"
            // becomes "sid=1". Without a ';', nothing is stored.
            if (NetMessage.Instance.session == null)
            {
                string set_cookie = requestState.response.GetResponseHeader("Set-Cookie");
                if (set_cookie != null)
                {
                    int end = set_cookie.IndexOf(';');
                    if (end > -1)
                    {
                        NetMessage.Instance.session = set_cookie.Substring(0, end);
                    }
                }
            }
			
			#region 将响应设计完整的URL（加上参数），使得红点有效
			// The key joins url and msg so the reply can be matched to the exact request that
			// produced it.
			NetIO netIO = new NetIO(url,requestState.requestData.ToArray());
			netIO.key = url + "?" + msg;
			NetMessage.Instance.AddMessage(netIO);
			#endregion
			
            // Close down the response stream.
            requestState.streamResponse.Close();
            requestState.response.Close();
        }
        catch (Exception ex)
        {
			
			NetIO netIO = new NetIO(url, null);
			netIO.key = url + "?" + msg;
            NetMessage.Instance.AddMessage(netIO);
            Debug.Log("RespCallback Catch Exception:\n" + ex.ToString());
        }
    }

    byte[] GetBytes(byte[] bytes, int count)
    {
        byte[] exBytes = new byte[count];
        for (int i = 0; i < count; i++)
        {
            exBytes[i] = bytes[i];
        }
        return exBytes;
    }
}
