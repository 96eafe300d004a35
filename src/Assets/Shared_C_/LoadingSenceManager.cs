/*
 * Runs the Loading scene as a state machine stepped once per Update. It sends every queued
 * LoadingData message, waits until the inherited analysisDict is empty, starts loading the wanted
 * scene asynchronously, then mirrors its progress. The uiLoading bar moves through fixed bands: up
 * to 0.2 while sending, 0.8 after receiving, then 0.835 to 0.995 while the scene loads.
 */
using UnityEngine;

public class LoadingSenceManager : GameLogic
{
	/// <summary>
	/// Each state is handled by the matching Upate method; WaitLoadingSence never changes state.
	/// </summary>
	private enum LoadingState
	{
		SendMsg,
		RecvData,
		LoadSence,
		WaitLoadingSence
	}
	public UIForLoading uiLoading;
	private LoadingSenceManager.LoadingState state;
	private int totalMsgCount;
	private AsyncOperation async;
	private LoadingData loadingData
	{
		get
		{
			return SencesContral.Instance.loadingData;
		}
	}
	protected override void Awake()
	{
		base.Awake();
		Resources.UnloadUnusedAssets();
		if (this.loadingData == null)
		{
			// With no LoadingData there is nothing to send or receive, so loading starts at once.
			this.state = LoadingSenceManager.LoadingState.LoadSence;
			return;
		}
		this.state = LoadingSenceManager.LoadingState.SendMsg;
		this.totalMsgCount = this.loadingData.msgList.Count;
	}
	protected override void Update()
	{
		switch (this.state)
		{
		case LoadingSenceManager.LoadingState.SendMsg:
			this.SendMsgUpate();
			return;
		case LoadingSenceManager.LoadingState.RecvData:
			this.RecvDataUpate();
			return;
		case LoadingSenceManager.LoadingState.LoadSence:
			this.LoadSenceUpate();
			return;
		case LoadingSenceManager.LoadingState.WaitLoadingSence:
			this.WaitLoadingSenceUpate();
			return;
		default:
			return;
		}
	}
	private void SendMsgUpate()
	{
		NetDataAnalysisBase msg = this.loadingData.GetMsg();
		if (msg == null)
		{
			this.uiLoading.SetPro(0.2f);
			this.state = LoadingSenceManager.LoadingState.RecvData;
		}
		else
		{
			this.SendMsg(msg);
			// GetMsg has already removed this message, so the count is what remains: with 5
			// queued, the first send leaves 4 and shows 0.175-0.14=0.035, the last leaves 0 and
			// shows 0.175.
			this.uiLoading.SetPro(0.175f - (float)this.loadingData.msgList.Count * 0.035f);
		}
	}
	private void RecvDataUpate()
	{
		// RecvMsg is called once per frame while entries remain; after it, 2 entries left shows
		// 0.675-0.145=0.53.
		if (analysisDict.Count > 0)
		{
			this.RecvMsg();
			this.uiLoading.SetPro(0.675f - (float)this.analysisDict.Count * 0.0725f);
		}
		else
		{
			this.state = LoadingSenceManager.LoadingState.LoadSence;
			this.uiLoading.SetPro(0.8f);
		}
	}
	private void LoadSenceUpate()
	{
		this.uiLoading.SetPro(0.835f);
		this.async = Application.LoadLevelAsync(SencesContral.Instance.wantSenceName);
		// The state changes in the same frame, so the load is started only once and later frames
		// just poll it; progress 0 to 1 maps to 0.835 to 0.995.
		this.state = LoadingSenceManager.LoadingState.WaitLoadingSence;
		this.uiLoading.SetPro(0.835f + this.async.progress * 0.16f);
	}
	private void WaitLoadingSenceUpate()
	{
		this.uiLoading.SetPro(0.835f + this.async.progress * 0.16f);
	}
}
