/*
 * Holds the client's global session state as one lazily created object reached through Instance:
 * server endpoint, login state, per-building data objects, battle and reward fields, and two
 * locked queues. The private constructor creates the data objects and fills the credentials from
 * PlayerPrefs. It falls back to the device identifier when no username is stored. Callers read and
 * write the public fields directly; DianJiangTaiGeneralList is the one property here that notifies
 * a listener on change. The head and stream queues let callers add work items under a lock and
 * take them back oldest first.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using UnityEngine;


public class GamePlayer
{
	/// <summary>
	/// Backing field for Instance; null until Instance is first read.
	/// </summary>
	private static GamePlayer _gameplayer;
	/// <summary>
	/// Defaults set at construction; as public fields, any caller can overwrite them.
	/// </summary>
	public string serverIP = "game.server.example";
	public string serverPort = "8500";
	public Dictionary<string, NetDataAnalysisBase> analysisDict;
	public int curChuZhengWuJiangID;
	public GameState gameState;
	public Users users;
	public Data_Farm farm;
	public Data_Cangbaodong cangbaodong;
	public Data_Barrack barrack;
	public Data_House house;
	public Data_Hospital hospital;
	public Data_Hotel hotel;
	public Data_Arrow_Tower arrowtower;
	public Data_Wall wall;
	public Data_Government government;
	public Data_Drill_Ground ground;
	public Data_Strategy strategy;
	public Data_NewGift newgift;
	public Encounter.Encounter lastEncounter;
	public int[] card;
	public string[] head;
	public int QPCostCoin;
	public int QPCostGold;
	public int QPQuantity;
	public int selectedCard;
	public int nowInst;
	public int nowRealInst;
	public int nowHeroInst;
	public int noticeStatus;
	public Others other;
	public int cardStatus;
	public int branchId;
	public int battleType;
	public bool qunyinghuiFight;
	public bool jingjichangFight;
	public bool juntuanfight;
	public bool huifangQYHFight;
	public bool huifangJJCFight;
	public bool huifangJTFight;
	public int count_NotRead;
	public int goverProtectStatus;
	public int goverFightWinType;
	public bool goverFight;
	public int goverExp;
	public string lineupGover = string.Empty;
	public int goverdeaSol;
	public int goverinjuredSol;
	public string prisonPic1;
	public int coin_qyh;
	public int exp_qyh;
	public string zhenfa_qyh = string.Empty;
	public int coin_jjc_win;
	public int coin_jjc_lose;
	public int injurSol;
	public int cursol;
	public int binglijia_jt;
	public int shangbing_jt;
	public int siwang_jt;
	public int win_jt;
	public int lose_jt;
	public string serverName = string.Empty;
	public int serverStatus;
	public int serverId;
    public int rate;
	public int winDegree;
	public bool fankang;
	public int freeGovWin;
	public float freetimeGov;
	public float order_recover_left;
	public NetNewbie.FishList[] leadList;
	private Data_General[] dianjiangtaiGeneralList;
	public bool jingyingbenFight;
	public bool hadTuiChuYouXiPanel;
	public List<GUIUtils.HeadAsyncClass> headList;
	/// <summary>
	/// Guards headList; AddHeadClass and GetHeadClass both take it, so any other access to headList
	/// needs it too.
	/// </summary>
	public object headLock;
	public List<GUIUtils.StreamAsyncClass> streamList;
	/// <summary>
	/// Guards streamList, separately from headLock, so the two queues never block each other.
	/// </summary>
	public object streamLock;
	/// <summary>
	/// Single listener called by the DianJiangTaiGeneralList setter; assigning another replaces it.
	/// </summary>
	public IDianJiangTaiChangedListener DianJiangTaiChangeListener;
	
	private GamePlayer()
	{
		this.gameState = GameState.NoLogin;
		this.users = new Users();
		this.farm = new Data_Farm();
		this.cangbaodong = new Data_Cangbaodong();
		this.barrack = new Data_Barrack();
		this.house = new Data_House();
		this.hospital = new Data_Hospital();
		this.hotel = new Data_Hotel();
		this.arrowtower = new Data_Arrow_Tower();
		this.wall = new Data_Wall();
		this.ground = new Data_Drill_Ground();
		this.government = new Data_Government();
		this.strategy = new Data_Strategy();
		this.newgift = new Data_NewGift();
		// Starts with five slots; head and leadList get one entry each so index 0 can be read
		// right after construction.
		this.card = new int[5];
		this.head = new string[1];
		this.head[0] = string.Empty;
		this.other = new Others();
		this.leadList = new NetNewbie.FishList[1];
		this.leadList[0] = new NetNewbie.FishList();
		this.lastEncounter = new Encounter.Encounter();
		this.users.username = PlayerPrefs.GetString("username", string.Empty);
		this.users.password = PlayerPrefs.GetString("password", string.Empty);
		// With no saved username, the device identifier becomes both username and password,
		// replacing any saved password as well.
		if (string.IsNullOrEmpty(this.users.username))
		{
			this.users.username = SystemInfo.deviceUniqueIdentifier;
			this.users.password = SystemInfo.deviceUniqueIdentifier;
		}
		this.headList = new List<GUIUtils.HeadAsyncClass>();
		this.headLock = new object();
		this.streamList = new List<GUIUtils.StreamAsyncClass>();
		this.streamLock = new object();
		this.analysisDict = new Dictionary<string, NetDataAnalysisBase>();
	}
	
	public Data_General[] DianJiangTaiGeneralList
	{
		get
		{
			return this.dianjiangtaiGeneralList;
		}
		set
		{
			this.dianjiangtaiGeneralList = value;
			// The Equals(null) test also skips a listener that is a destroyed Unity object, which
			// compares equal to null while its reference is still set.
			if (this.DianJiangTaiChangeListener != null && !this.DianJiangTaiChangeListener.Equals(null))
			{
				this.DianJiangTaiChangeListener.DianJiangTaiChanged();
			}
		}
	}
	
	public static GamePlayer Instance
	{
		get
		{
			// Created on the first read and returned on every later one.
			if (GamePlayer._gameplayer == null)
			{
				GamePlayer._gameplayer = new GamePlayer();
			}
			return GamePlayer._gameplayer;
		}
	}
	
	public void AddHeadClass(GUIUtils.HeadAsyncClass headClass)
	{
		lock (this.headLock)
		{
			this.headList.Add(headClass);
		}
	}
	
	/// <summary>
	/// Takes the oldest head item, or null when the queue is empty; reading and removing happen
	/// under one lock, so two callers never receive the same item.
	/// </summary>
	public GUIUtils.HeadAsyncClass GetHeadClass()
	{
		GUIUtils.HeadAsyncClass result = null;
		lock (this.headLock)
		{
			if (this.headList.Count > 0)
			{
				result = this.headList[0];
				this.headList.RemoveAt(0);
			}
		}
		return result;
	}
	
	public void AddStreamClass(GUIUtils.StreamAsyncClass streamClass)
	{
		lock (this.streamLock)
		{
			this.streamList.Add(streamClass);
		}
	}
	
	/// <summary>
	/// Same oldest-first take as GetHeadClass, over streamList under streamLock.
	/// </summary>
	public GUIUtils.StreamAsyncClass GetStreamClass()
	{
		GUIUtils.StreamAsyncClass result = null;
		lock (this.streamLock)
		{
			if (this.streamList.Count > 0)
			{
				result = this.streamList[0];
				this.streamList.RemoveAt(0);
			}
		}
		return result;
	}
}
