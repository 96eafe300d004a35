/*
 * Runs a scripted newbie guide as a numbered step counter. Each press of OnlyButton advances
 * m_nStep by one, and ShowLabel redraws the screen for that step. Most steps swap the speaker on
 * the shared Item. Step 8 builds a fixed encounter, records NewbieStep 1 on the player and loads
 * the Battle scene, and Initialize resumes at step 9 when NewbieStep is 1. Later steps hide and
 * show guide widgets, and step 19 sends a PuTongStatus request whose reply loads the ChuZheng
 * scene and then sends a FishReference request. GoBack restores the widgets hidden at step 16 and
 * moves the guide on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Encounter;
using NetNewbie;
public class UIForNewbieLead : CLUIBase {
    /// <summary>
    /// Current guide step. Only 0 to 19 have a branch in ShowLabel. It is set by Initialize from
    /// the player's NewbieStep and then moved by NextStep.
    /// </summary>
    private int m_nStep;
	public UIForNewbieLead()
	{
	}
    
        /// <summary>
        /// Unity calls Start once before the first frame, so the guide sets itself up without an
        /// outside call.
        /// </summary>
        private void Start()

        {

            Initialize();

        }
	
	/// <summary>
	/// Each row gives a key, a child path and a kind. The first column is the key passed to
	/// GetSprite, so renaming a row means renaming every GetSprite call that uses it.
	/// </summary>
	protected override string sprites()
	{
		return
		@"
		OnlyButton,				OnlyButton,					Button;
		bantouming,				bantouming,					Button;
		backGround,				backGround,					Button;
		zhishijiantou,			zhishijiantou/zhishijiantou,		Button;
		Item,					Item,							Item;
		";
	}
	
	/// <summary>
	/// Prefabs that can be loaded on demand by key. UIForNewbieHotel is loaded by GoOnNewbieLead.
	/// </summary>
	protected override string resources()
	{
		return
		@"
		UIForNewbieHotel,				UIPrefabs/UIForNewbie/UIForNewbieHotel,					Group;
		UIForJiantouLeadGroup,			UIPrefabs/UIForJiantouLeadGroup,						Group;
		";
	}
	/// <summary>
	/// Wires the button and Item before picking a step, because ShowLabel uses both. NewbieStep 0
	/// starts at step 0 and NewbieStep 1 resumes at step 9, just past the battle step. Any other
	/// value leaves m_nStep at 0 and draws nothing.
	/// </summary>
	public override void Initialize()
	{
        base.Initialize();
		InitButton();
		InitItem();
        if(GamePlayer.Instance.users.NewbieStep == 0)
        {
            m_nStep = 0;
            ShowLabel();
        }

        else if (GamePlayer.Instance.users.NewbieStep == 1)
        {
            m_nStep = 9;
            ShowLabel();
        }
	}
	private void InitButton()
	{
		// The button calls OnBtn by name, so this string must match the private method exactly.
		GetSprite<UIButton>("OnlyButton").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("OnlyButton").methodToInvoke = "OnBtn";
	}
	private void InitItem()
	{
		GetSprite<CLUIItem>("Item").Initialize();
		GetSprite<CLUIItem>("Item").SetParent(this);
	}
	private void OnBtn()
	{
        NextStep();
	}

	/// <summary>
	/// A step above 19 is reset to 19 instead of advanced. Otherwise the step grows by one, so a
	/// press at step 7 gives 8 and starts the battle setup.
	/// </summary>
	private void NextStep()
	{
        if (m_nStep > 19)
        {
            m_nStep = 19;
        }
        else
        {
            m_nStep++;
        }
		ShowLabel();
	}

	private void ShowLabel()
	{
        // Steps 0 to 7, 9 to 15 and 17 mainly change who speaks. Each calls ShowSprite on Item
        // with a key and then the matching NewbieLeadItem method on the same Item.
        switch (m_nStep)
        {
            case 0:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("pangbai", false);
                    GetSprite<NewbieLeadItem>("Item").ShowPangBai();
                    break;
                }
            case 1:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("pangbai", false);
                    GetSprite<NewbieLeadItem>("Item").ShowPangBai();
                    break;
                }
            case 2:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("wanjia", false);
                    GetSprite<NewbieLeadItem>("Item").ShowWanJia();
                    break;
                }
            case 3:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("lvbu", false);
                    GetSprite<NewbieLeadItem>("Item").ShowLvBu();
                    break;
                }
            case 4:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("zhangjiao", false);
                    GetSprite<NewbieLeadItem>("Item").ShowZhangJiao();
                    break;
                }
            case 5:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("lvbu", false);
                    GetSprite<NewbieLeadItem>("Item").ShowLvBu();
                    break;
                }
            case 6:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("zhangjiao", false);
                    GetSprite<NewbieLeadItem>("Item").ShowZhangJiao();
                    break;
                }
            case 7:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("lvbu", false);
                    GetSprite<NewbieLeadItem>("Item").ShowLvBu();
                    break;
                }
            case 8:
                {
                    // Step 8 sets the player head image, then builds a one-on-one encounter with
                    // fixed generals, troop counts and a fixed battle script before switching
                    // scenes.
                    StartCoroutine(SetHead());
                    GamePlayer.Instance.lastEncounter = new Encounter.Encounter();
                    EncouterGeneral gene1 = new Encounter.EncouterGeneral();
                    gene1.general_head = "WuJiang/zhangjiao";
                    gene1.general_level = 99;
                    gene1.lineup = "步兵阵";
                    gene1.general_name = "张角";
                    gene1.general_blood = 9536;
                    gene1.archers_num = 72000;
                    gene1.infantry_num = 72000;
                    gene1.sowar_num = 72000;
                    gene1.special_num = 24000;
                    EncouterGeneral gene2 = new Encounter.EncouterGeneral();
                    gene2.general_head = "WuJiang/lvbu";
                    gene2.general_level = 99;
                    gene2.lineup = "虎韬阵（群）";
                    gene2.general_name = "吕布";
                    gene2.general_blood = 10857;
                    gene2.archers_num = 140000;
                    gene2.infantry_num = 20000;
                    gene2.sowar_num = 20000;
                    gene2.special_num = 20000;
                    // Each side gets exactly one general: gene2 goes on the player's side and
                    // gene1 on the enemy side.
                    GamePlayer.Instance.lastEncounter.force.own_gene = new EncouterGeneral[1];
                    GamePlayer.Instance.lastEncounter.force.ene_gene = new EncouterGeneral[1];
                    GamePlayer.Instance.lastEncounter.force.own_gene[0] = gene2;
                    GamePlayer.Instance.lastEncounter.force.ene_gene[0] = gene1;
                    GamePlayer.Instance.lastEncounter.force.juben = new string[1] {"!PK:ENE_GEN,ATT,0,OWN_GEN,INJ,2375;OWN_GEN,SK,神灭斩,2,0,ENE_GEN,INJ,2244;ENE_GEN,ATT,1,OWN_GEN,INJ,3143;OWN_GEN,ATT,0,ENE_GEN,SK,铁布衫,8,969;ENE_GEN,ATT,0,OWN_GEN,SK,硬气功,10,769;OWN_GEN,ATT,1,ENE_GEN,INJ,1834;ENE_GEN,ATT,0,OWN_GEN,BLK,1556;OWN_GEN,CA,0,ENE_GEN,INJ,512;OWN_GEN,ATT,1,ENE_GEN,INJ,1768;ENE_GEN,ATT,0,OWN_GEN,INJ,1268;OWN_GEN,SK,会心一击Ⅲ,1,1,ENE_GEN,INJ,2011;!END_PK:ENE_GEN,FLEE;!BG_SF:OWN_GEN,0.5;!SF:OWN_ARC,ATT,ENE_ARC,INJ,27865;ENE_ARC,ATT,OWN_ARC,INJ,11000;OWN_SPE,ATT,ENE_SPE,INJ,7000;OWN_CAV,ATT,ENE_CAV,INJ,9500;OWN_FOT,ATT,ENE_FOT,INJ,8200;OWN_ARC,ATT,ENE_ARC,INJ,23232;OWN_GEN,SK,满弦怒射,4,ENE_ARC,INJ,11000;ENE_SPE,ATT,OWN_SPE,INJ,6500;ENE_CAV,ATT,OWN_CAV,INJ,16500;ENE_FOT,ATT,OWN_FOT,INJ,15900;ENE_ARC,ATT,OWN_ARC,INJ,4200;ENE_GEN,SK,百步穿杨,4,OWN_CAV,INJ,13000;OWN_SPE,JA,OWN_ARC,ENE_SPE,INJ,24600;OWN_FOT,ATT,ENE_FOT,INJ,3500;OWN_ARC,ATT,ENE_ARC,INJ,19643;OWN_GEN,SK,瞄准射击,4,ENE_FOT,INJ,11000;ENE_CAV,JA,ENE_FOT,OWN_FOT,INJ,25415;ENE_FOT,ATT,OWN_ARC,INJ,23218;ENE_GEN,SK,万箭齐发,3,OWN_SPE,INJ,8300,OWN_ARC,INJ,11000;OWN_SPE,JA,OWN_ARC,ENE_FOT,INJ,24225;OWN_ARC,ATT,ENE_CAV,INJ,35984;OWN_GEN,SK,飞刀乱舞,6,ENE_FOT,INJ,26512,ENE_CAV,INJ,27191;!FINAL:1"};
                    // The script string is handed to AnalysisMsg, and its format is defined by
                    // that method.
                    GamePlayer.Instance.lastEncounter.AnalysisMsg(GamePlayer.Instance.lastEncounter.force.juben);
                    // NewbieStep is set to 1 before the scene change, so the next Initialize of
                    // this screen resumes at step 9 instead of repeating the opening.
                    GamePlayer.Instance.users.NewbieStep = 1;
                    SencesContral.Instance.LoadSence("Battle", null, true);
                    break;
                }
            case 9:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("zhangjiao", false);
                    GetSprite<NewbieLeadItem>("Item").ShowZhangJiao();
                    break;
                }
            case 10:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("lvbu", false);
                    GetSprite<NewbieLeadItem>("Item").ShowLvBu();
                    break;
                }
            case 11:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("meinv", false);
                    GetSprite<NewbieLeadItem>("Item").ShowMeiNv();
                    break;
                }
            case 12:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("wanjia", false);
                    GetSprite<NewbieLeadItem>("Item").ShowWanJia();
                    break;
                }
            case 13:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("meinv", false);
                    GetSprite<NewbieLeadItem>("Item").ShowMeiNv();
                    break;
                }
            case 14:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("meinv", false);
                    GetSprite<NewbieLeadItem>("Item").ShowMeiNv();
                    // From step 14 the backGround button is hidden by scaling it to zero, and
                    // nothing in this class scales it back.
                    GetSprite<UIButton>("backGround").transform.localScale = Vector3.zero;
                    break;
                }
            case 15:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("meinv", false);
                    GetSprite<NewbieLeadItem>("Item").ShowMeiNv();
                    break;
                }
            case 16:
                {
                    // Step 16 hides the guide's own controls. GoBack scales them back and moves on
                    // to step 17.
                    GetSprite<UIButton>("OnlyButton").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("bantouming").transform.localScale = Vector3.zero;
                    GetSprite<CLUIItem>("Item").transform.localScale = Vector3.zero;
                    break;
                }
            case 17:
                {
                    GetSprite<CLUIItem>("Item").ShowSprite("meinv", false);
                    GetSprite<NewbieLeadItem>("Item").ShowMeiNv();
                    break;
                }
            case 18:
                {
                    // Step 18 hides the dialogue and shows the pointer arrow. It also sets the
                    // chuzheng button's local z to -100 while keeping its x and y. All three path
                    // lookups must find that object, or GameObject.Find returns null.
                    GetSprite<CLUIItem>("Item").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("zhishijiantou").transform.localScale = Vector3.one;
                    GameObject.Find("UIForNewMain/UIPanelManager/UIMainForMyCountry/DownGroup/chuzheng").GetComponent<UIButton>().transform.localPosition = new Vector3(GameObject.Find("UIForNewMain/UIPanelManager/UIMainForMyCountry/DownGroup/chuzheng").GetComponent<UIButton>().transform.localPosition.x,
                        GameObject.Find("UIForNewMain/UIPanelManager/UIMainForMyCountry/DownGroup/chuzheng").GetComponent<UIButton>().transform.localPosition.y,
                        -100);
                    
                    // The arrow under 3DLabelForNewBie is hidden in the same step, so only the
                    // zhishijiantou in this screen stays visible.
                    GameObject.Find("3DLabelForNewBie/3DLabelCamera/zhishijiantou").transform.localScale = Vector3.zero;
                    break;
                }
            case 19:
                {
                    // Step 19 asks the server for PuTongStatus, and the reply arrives in
                    // RecvPuTongStatus.
                    gamelogic.SendMsg(new ChuZheng.PuTongStatus(this, 1));
                    break;
                }
        }
	}

    /// <summary>
    /// Stores the reply as SencesContral data and loads the ChuZheng scene. It then sends a
    /// FishReference request whose reply goes to RecvFishReference.
    /// </summary>
    public void RecvPuTongStatus(ChuZheng.PuTongStatus netAnalysis)
    {
        SencesContral.Instance.data = netAnalysis;
        SencesContral.Instance.LoadSence("ChuZheng", null, false);
        gamelogic.SendMsg(new FishReference(this));

    }
    public void RecvFishReference(NetNewbie.FishReference netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            
        }
    }
    

    /// <summary>
    /// Loads the UIForNewbieHotel prefab by its resources() key and initializes it. It is public
    /// and is not called from this class.
    /// </summary>
    public void GoOnNewbieLead()
    {
        Load("UIForNewbieHotel");
        GetSprite<CLUIGroup>("UIForNewbieHotel").Initialize();
    }

    /// <summary>
    /// Undoes the hiding done at step 16, then advances through OnBtn, so calling it at step 16
    /// shows step 17.
    /// </summary>
    public void GoBack()
    {
        GetSprite<UIButton>("OnlyButton").transform.localScale = Vector3.one;
        GetSprite<UIButton>("bantouming").transform.localScale = Vector3.one;
        GetSprite<CLUIItem>("Item").transform.localScale = Vector3.one;
        this.OnBtn();
    }


    /// <summary>
    /// Started at step 8. It sets the head texture on the touxiang object under UIMainForMyCountry
    /// from the player's head value, then yields once.
    /// </summary>
    IEnumerator SetHead()
    {
        GUIUtils.SetHeadTexture(GameObject.Find("UIMainForMyCountry/mianbanGroup/touxiang").gameObject, GamePlayer.Instance.users.head);
        yield return null;
    }
}
