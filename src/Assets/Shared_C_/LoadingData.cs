/*
 * Queue of NetDataAnalysisBase messages; GetMsg removes and returns the oldest, or null once
 * empty.
 */
using System.Collections;
using UnityEngine;

public class LoadingData
{
	public ArrayList msgList;
	public LoadingData()
	{
		this.msgList = new ArrayList();
	}
	public NetDataAnalysisBase GetMsg()
	{
		NetDataAnalysisBase netDataAnalysisBase = null;
		if (this.msgList.Count > 0)
		{
			netDataAnalysisBase = (NetDataAnalysisBase)this.msgList[0];
			this.msgList.RemoveAt(0);
		}
		return netDataAnalysisBase;
	}
}
