/*
 * Carries one request or reply: the url, a form-style msg, a key for matching, and a JsonAnalysis
 * built from the reply text that ReadJsonValue reads into objects.
 */
using UnityEngine;
using System.Text;

public class NetIO
{
    public string key;
	public string url;
	public string msg;
	public JsonAnalysis jsonAnalysis;
	
    /// <summary>
    /// Leaves jsonAnalysis null, so ReadJsonValue needs SetJsonAnalysis to run first.
    /// </summary>
    public NetIO(string urlString)
    {
		
        url = urlString;
        
		msg = string.Empty;
    }

    public NetIO(string urlString,byte[] bytes)
    {
        url = urlString;
        if (bytes == null)
        {
            msg = string.Empty;
        }
        else
        {
            msg = new UTF8Encoding().GetString(bytes);
            
        }
        jsonAnalysis = new JsonAnalysis(msg);
    }

    ~NetIO()
    {
        release();
    }

    public void SetJsonAnalysis(string _msg)
    {
        msg = _msg;
        jsonAnalysis = new JsonAnalysis(msg);
    }


    public void release()
    {
        msg = null;
    }

    /// <summary>
    /// Joins with '&amp;': starting from empty, adding cmd=main and then kind=2 gives
    /// cmd=main&amp;kind=2.
    /// </summary>
    public void AddParam(string str_value)
    {
        if (!msg.Equals(string.Empty))
        {
            msg += "&";
        }
        msg += str_value;

    }


    public object ReadJsonValue(object obj)
    {
        return jsonAnalysis.GetValue(obj);
    }

    /// <summary>
    /// Returns the same obj it was given.
    /// </summary>
    public T ReadJsonValue<T>(T obj)
    {
        jsonAnalysis.GetValue(obj);
        return obj;
    }

}
