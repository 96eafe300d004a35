/*
 * Shows the notice panel as a scrolling list with three modes: special notices, update notices,
 * and a fixed set of thirteen helper topics. Each mode first clears the list, then loads one
 * "TeshuList" prefab group per entry, wires the group back to this list and selects a starting
 * entry through its OnBtn. SetOnly then highlights the chosen group, fills the parent's
 * "TeshuText" panel and points the parent's "lingqu" button at OnLingqu. OnLingqu sends a reward
 * request, and RecvNetGongGao_GetCurStatusReward takes a reply of that message type, shows the
 * gains and overwrites the player's stored totals. Xiangxi and fanhui open and close a full-text
 * view of the last selected notice, showing and hiding its widgets by scale rather than by
 * activation.
 */
using UnityEngine;

using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Collections.Generic;
public class UIListForGongGao : CLUIList
{
    
    
    private int m_nPageCount = 0;

    /// <summary>
    /// Entry counts from the most recent CreatTeShu and CreatGengXin calls. SetOnly loops on them
    /// to rebuild sprite keys such as "teshu0" through "teshu{length-1}", so they must match the
    /// groups currently loaded.
    /// </summary>
    public int lengthTeshu;
    public int lengthGengxin;
    /// <summary>
    /// Stays 0 until CreatZhuShou sets it to 13, so SetOnly with kind 2 does nothing before then.
    /// </summary>
    public int lengthHelper;
    /// <summary>
    /// Set only by ShowDetailMess for helper topics 1 to 13 and read back through SetHelperIndex;
    /// an index outside that range leaves the previous value.
    /// </summary>
    public int helperIndex;
    /// <summary>
    /// The last notice replies passed to CreatTeShu, CreatGengXin and the reward handler. SetOnly
    /// reads sys_notice[i] by the same i used for the group key, so the order of groups and notices
    /// must match.
    /// </summary>
    public NetGongGao.GetCurStatusTeShu InfroT;//特殊公告
    public NetGongGao.GetCurStatusGengXin InfroG;//更新公告
    public NetGongGao.GetCurStatusReward InfroR;//领取奖励
   

    /// <summary>
    /// Id of the first notice in each list, recorded only when that list is non-empty and returned
    /// by SetFirstGengxin and SetFistTeshu.
    /// </summary>
    public int firstId_gengxin;
    public int firstId_teshu;

    /// <summary>
    /// Full title and content of the selected notice, kept apart from the label because SetOnly may
    /// cut the label text down to 50 characters; Xiangxi shows these full values.
    /// </summary>
    string xiangxiTitle;
    string xiangxiContent;
    /// <summary>
    /// The btnID of the selected notice, stored by SetOnly and sent by OnLingqu with the reward
    /// request.
    /// </summary>
    public int ID;

    float HeightContent;

    protected override string sprites()
    {
        return string.Empty;
    }

    /// <summary>
    /// Each entry gives a name, a prefab path and a kind, separated by commas, and entries end with
    /// semicolons. Load calls in this class refer to these entries by their first field.
    /// </summary>
    protected override string resources()
    {
        return @"
		TeshuList,		UIPrefabs/TeshuList,		Group;
		xiangxi_Content_Label,	UIPrefabs/xiangxi_Content_Label,	Container;
		";
    }

    protected override void FirstCreatListContainer()
    {
        base.FirstCreatListContainer();
    }

    /// <summary>
    /// Runs after the base class scrolls. The parent decides which display routine handles the new
    /// page.
    /// </summary>
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        // Kind 2 uses ShowInfro and PageOver; every other kind value, 1 included, uses
        // ShowInfroOther and PageOverOther, so the two last branches behave the same.
        int kind = ((UIForGongGao)uiParent).SetKind();
        if (kind == 2)
        {
            ((UIForGongGao)uiParent).ShowInfro(curPage);
            // The page-over call happens only on the last page and passes the page after it. For
            // example, with pageCount 3 and curPage 3 the parent receives 4.
            if (curPage == pageCount)
            {
                ((UIForGongGao)uiParent).PageOver(curPage + 1);
            }
        }
        else if (kind == 1)
        {
            ((UIForGongGao)uiParent).ShowInfroOther(curPage);
            if (curPage == pageCount)
            {
                ((UIForGongGao)uiParent).PageOverOther(curPage + 1);
            }
        }
        else
        {
            ((UIForGongGao)uiParent).ShowInfroOther(curPage);
            if (curPage == pageCount)
            {
                ((UIForGongGao)uiParent).PageOverOther(curPage + 1);
            }
        }
        
        

    }

    /// <summary>
    /// Resets the cached detail text and sizes the scroll list. Five rows of 42 units fill the
    /// 210-unit visible height exactly, giving one column of five entries per container.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
 
        xiangxiTitle = string.Empty;
        xiangxiContent = string.Empty;
        // The two GetComponent calls assume a CLScrollList sits on the same object; a missing
        // component throws here.
        transform.GetComponent<CLScrollList>().containerSize = new Vector2(267f, 42f);
        transform.GetComponent<CLScrollList>().viewableArea = new Vector2(267f, 210f);
		xCountForEachContainer = 1 ;
		yCountForEachContainer = 5 ;

    }
    /// <summary>
    /// Despite the Set prefix, these methods only return fields filled by the Creat methods and
    /// ShowDetailMess.
    /// </summary>
    public int SetFirstGengxin()
    {
        return firstId_gengxin;
    } 
    public int SetFistTeshu()
    {
        return firstId_teshu;
    }
    public int SetHelperIndex()
    {
        return helperIndex;
    }
    public int SetTeshuLength()
    {
        return lengthTeshu;
    }
    public int SetGengxinLength()
    {
        return lengthGengxin;
    }
    /// <summary>
    /// Rebuilds the list for special notices. The order is clear, store the reply, create the
    /// groups, select the first one, pad the list, then refresh the camera.
    /// </summary>
    public void CreatTeShu(NetGongGao.GetCurStatusTeShu netAnalysis)
    {
        // Clearing first drops the groups of the previous mode, because every mode loads the same
        // prefab under new keys.
        ClearList();
        InfroT = netAnalysis;
        // An empty sys_notice array creates no groups and skips the selection step, leaving the
        // list padded only with empty entries. A null array throws here.
        lengthTeshu = netAnalysis.sys_notice.Length;
        for (int i = 0; i < lengthTeshu; i++)
        {
            Load("TeshuList", "teshu" + i);
            GetSprite<UIListGroupForGongGao>("teshu" + i).Initialize();
            GetSprite<UIListGroupForGongGao>("teshu" + i).SetParent(this);
            GetSprite<UIListGroupForGongGao>("teshu" + i).CreateTeShu(netAnalysis.sys_notice[i]);
            PutGroupToList(GetSprite<UIListGroupForGongGao>("teshu" + i));
        }
        // The "lingqu" button is made visible when the first notice has is_att equal to 1. This
        // method never hides it, so an earlier visible state carries over.
        if (lengthTeshu > 0)
        {
            if (netAnalysis.sys_notice[0].is_att == 1)
            {
                uiParent.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
            }
            firstId_teshu = netAnalysis.sys_notice[0].id;
            // Simulates a click on the first group so that SetOnly fills the text panel and sets
            // ID without user input.
            GetSprite<UIListGroupForGongGao>("teshu0").OnBtn();
        }
        // Padding runs after all real groups are added so that the empty entries fill the
        // remaining slots of the last five-row container.
        FillEmptyToList();
        scrollList.UpdateCamera();
      
    }

    /// <summary>
    /// Same steps as CreatTeShu, for update notices under the "gengxin" key prefix, filling InfroG
    /// and firstId_gengxin instead.
    /// </summary>
    public void CreatGengXin(NetGongGao.GetCurStatusGengXin netAnalysis)
    {
        ClearList();
        InfroG = netAnalysis;
        lengthGengxin = netAnalysis.sys_notice.Length;
        for (int i = 0; i < lengthGengxin; i++)
        {
            Load("TeshuList", "gengxin" + i);
            GetSprite<UIListGroupForGongGao>("gengxin" + i).Initialize();
            GetSprite<UIListGroupForGongGao>("gengxin" + i).SetParent(this);
            GetSprite<UIListGroupForGongGao>("gengxin" + i).CreateGengXin(netAnalysis.sys_notice[i]);
            PutGroupToList(GetSprite<UIListGroupForGongGao>("gengxin" + i));
        }
        if (lengthGengxin > 0)
        {
            if (netAnalysis.sys_notice[0].is_att == 1)
            {
                uiParent.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
            }
            firstId_gengxin = netAnalysis.sys_notice[0].id;
            GetSprite<UIListGroupForGongGao>("gengxin0").OnBtn();
        }
        FillEmptyToList();
        scrollList.UpdateCamera();
       
    }

    /// <summary>
    /// Builds the helper list with a fixed size of 13, using 1-based keys "zhushou1" to "zhushou13"
    /// to match the ShowDetailMess cases.
    /// </summary>
    public void CreatZhuShou()
    {
        ClearList();
        lengthHelper = 13;
        // The parent's count marks how many topics from the top get the "dacheng" mark. For count
        // 4, entries 1 to 4 show it at scale one and entries 5 to 13 hide it at scale zero.
        int count = ((UIForGongGao)uiParent).SetCount();
        for (int i = 1; i <= lengthHelper; i++)
        {
            Load("TeshuList", "zhushou" + i);
            GetSprite<UIListGroupForGongGao>("zhushou" + i).Initialize();
            GetSprite<UIListGroupForGongGao>("zhushou" + i).SetParent(this);
            GetSprite<UIListGroupForGongGao>("zhushou" + i).CreatZhuShou(i);
            PutGroupToList(GetSprite<UIListGroupForGongGao>("zhushou" + i));
            if (i <= count)
            {
                GetSprite<UIListGroupForGongGao>("zhushou" + i).transform.FindChild("dacheng").transform.localScale = Vector3.one;
            }
            else
            {
                GetSprite<UIListGroupForGongGao>("zhushou" + i).transform.FindChild("dacheng").transform.localScale = Vector3.zero;
            }
        }
        // Selects the first entry when count is 0, otherwise the entry at position count. For
        // count 4 that is "zhushou4". The key only exists for counts from 0 to 13.
        if (count == 0)
        {
            GetSprite<UIListGroupForGongGao>("zhushou" + (count + 1)).OnBtn();
        }
        else
        {
            GetSprite<UIListGroupForGongGao>("zhushou" + count).OnBtn();
        }
        FillEmptyToList();
        scrollList.UpdateCamera();
      
    }

    public void showTextLabel(int index)
    {

    }

    /// <summary>
    /// Sends a reward request for the notice whose btnID was last stored in ID. SetOnly attaches
    /// this method by name to the "lingqu" button.
    /// </summary>
    void OnLingqu()
    {
        gamelogic.SendMsg(new NetGongGao.GetCurStatusReward(this, ID));
     
    }

    /// <summary>
    /// Opens the full-text view. It shows the back button and backgrounds by setting their scale to
    /// one, attaches fanhui to the back button by name, sets the title and adds one content item
    /// holding the full cached text.
    /// </summary>
    void Xiangxi()
    {     
        ((UIForGongGao)uiParent).GetSprite<UIButton>("fanhui_xiangxi").transform.localScale = Vector3.one;
        ((UIForGongGao)uiParent).GetSprite<UIButton>("di_Xiangxi").transform.localScale = Vector3.one;
        ((UIForGongGao)uiParent).GetSprite<UIButton>("fanhui_xiangxi").scriptWithMethodToInvoke = this;
        ((UIForGongGao)uiParent).GetSprite<UIButton>("fanhui_xiangxi").methodToInvoke = "fanhui";
        
        ((UIForGongGao)uiParent).GetSprite<UIButton>("di_Xiangxi_bantou").transform.localScale = Vector3.one;
        ((UIForGongGao)uiParent).GetSprite<SpriteText>("xiangxi_Title_Label").Text = xiangxiTitle;
        // GameObject.Find only returns active objects. This works because hidden widgets keep
        // their active state and are only scaled to zero.
        GameObject.Find("list_xiangxi").transform.localScale = Vector3.one;
        // Loads the content label prefab declared in resources(). The next line reads it back
        // under the same name.
        Load("xiangxi_Content_Label");
        GameObject ItemObject = GetSprite<UIListItemContainer>("xiangxi_Content_Label").gameObject;
        // 添加物品
        ItemObject.transform.GetComponentInChildren<SpriteText>().Text = xiangxiContent;
        // The item goes into the list under the parent's transform. fanhui empties that list, so a
        // later call to Xiangxi starts again from one item.
        uiParent.transform.Find("list_xiangxi").GetComponent<UIScrollList>().AddItem(ItemObject.gameObject);
        uiParent.transform.Find("list_xiangxi").GetComponent<UIScrollList>().UpdateCamera();
    
    }
    /// <summary>
    /// Reverses Xiangxi. It scales the same widgets to zero and blanks the title and the content
    /// label. It must run after Xiangxi, because it reads the "xiangxi_Content_Label" sprite that
    /// Xiangxi loads.
    /// </summary>
    void fanhui()
    {
        ((UIForGongGao)uiParent).GetSprite<UIButton>("fanhui_xiangxi").transform.localScale = Vector3.zero;
        ((UIForGongGao)uiParent).GetSprite<UIButton>("di_Xiangxi").transform.localScale = Vector3.zero;
        ((UIForGongGao)uiParent).GetSprite<UIButton>("di_Xiangxi_bantou").transform.localScale = Vector3.zero;
        ((UIForGongGao)uiParent).GetSprite<SpriteText>("xiangxi_Title_Label").Text = string.Empty;   
        GameObject.Find("list_xiangxi").transform.localScale = Vector3.zero;
        GameObject ItemObject = GetSprite<UIListItemContainer>("xiangxi_Content_Label").gameObject;
        ItemObject.transform.GetComponentInChildren<SpriteText>().Text = string.Empty;
        uiParent.transform.Find("list_xiangxi").GetComponent<UIScrollList>().ClearList(true); 
    }

    /// <summary>
    /// Handles a reward reply. When flag is 1 it lists each gain, replaces the player's stored
    /// totals with the server's current values, refreshes the main UI and sets the claim button
    /// state. Any other flag shows the server's reason.
    /// </summary>
    public void RecvNetGongGao_GetCurStatusReward(NetGongGao.GetCurStatusReward netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            int count = 0;
            int Equ_count = 0;
            InfroR = netAnalysis;
            List<string> J = new List<string>();
            // A null list counts as zero entries. Names are indexed with the same i as the counts,
            // so EquNameList and numList need at least as many entries as EquNumList and nameList.
            if (netAnalysis.EquNumList != null)
            {
                Equ_count = netAnalysis.EquNumList.Length;
            }
            if (netAnalysis.nameList != null)
            {
                count = netAnalysis.nameList.Length;
            }

            // The message order is equipment first, then items, then each currency only when its
            // amount is above zero. For example, two equipment entries, a null nameList and
            // Gold_num 50 give three lines.
            for (int i = 0; i < Equ_count; i++)
            {
                J.Add("恭喜您获得" + netAnalysis.EquNameList[i] + "*" + netAnalysis.EquNumList[i]);
            }
            for (int i = 0; i < count; i++)
            {
                J.Add("恭喜您获得" + netAnalysis.nameList[i] + "*" + netAnalysis.numList[i]);
            }
            if (netAnalysis.Gold_num > 0)
            {
                J.Add("恭喜您获得元宝*" + netAnalysis.Gold_num);
            }
            if (netAnalysis.Coin_num > 0)
            {
                J.Add("恭喜您获得铜币*" + netAnalysis.Coin_num);
            } 
            if (netAnalysis.Order_num > 0)
            {
                J.Add("恭喜您获得军令*" + netAnalysis.Order_num);
            } 
            if (netAnalysis.Food_num > 0)
            {
                J.Add("恭喜您获得粮食*" + netAnalysis.Food_num);
            }
            if (netAnalysis.Pop_num > 0)
            {
                J.Add("恭喜您获得人口*" + netAnalysis.Pop_num);
            } 
            if (netAnalysis.Inte_num > 0)
            {
                J.Add("恭喜您获得积分*" + netAnalysis.Inte_num);
            }    
            
            // The whole list is shown as one log batch in the colour baise, with the line count
            // passed alongside the array.
            GMLog.CreatGMLog(J.ToArray(),J.Count, 30, CLUILabel.Enum_NormalColor.baise);
            
            

            // These are assignments, not additions. The reply carries absolute current totals, so
            // the local values follow the server even if they were stale.
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GamePlayer.Instance.users.order_num = netAnalysis.curOrder;
            GamePlayer.Instance.users.food_num = netAnalysis.curFood;
            GamePlayer.Instance.users.pop_num = netAnalysis.curPop;
            GamePlayer.Instance.users.sol_num = netAnalysis.curSol;
            GamePlayer.Instance.users.inte_num = netAnalysis.curInte;
            // Finds the main UI by the "UIMain" tag so its labels show the new totals. If no
            // object has that tag, this line throws.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            // Status 2 disables the claim button. Any other status re-enables it, so a later reply
            // can undo the disabled state.
            if (netAnalysis.status == 2)
            {
                uiParent.GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
            else
            {
                uiParent.GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            }
            
        }
        else
        {
            // The failure message uses the colour Huang and the 0.2f argument, unlike the 30
            // passed for the success batch.
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// Selects one entry in the current mode: kind 1 for special notices, 0 for update notices, 2
    /// for helper topics. Every group of that mode is visited. The match is highlighted and fills
    /// the panel, and every other group is reset to Black with its buttons in the normal state. If
    /// nothing matches, the text panel is left unchanged.
    /// </summary>
    public void SetOnly(int index, int _kindID)
    {
        
        if (_kindID == 1)
        {               
            if (lengthTeshu > 0)
            {               
                for (int i = 0; i < lengthTeshu; i++)
                {
                    // Matching uses each group's btnID, not the loop position. The position i then
                    // indexes InfroT, so group "teshu{i}" must hold sys_notice[i].
                    if (GetSprite<UIListGroupForGongGao>("teshu" + i).btnID == index)
                    {
                        scrollList.UpdateCamera();
                        GetSprite<UIListGroupForGongGao>("teshu" + i).transform.FindChild("title").GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.baise;
                        // The selected group's background and title buttons are disabled, which
                        // also marks it as the selected one. The else branch re-enables them on
                        // all other groups.
                        GetSprite<UIListGroupForGongGao>("teshu" + i).transform.FindChild("di").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
                        GetSprite<UIListGroupForGongGao>("teshu" + i).transform.FindChild("titleBtn").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);       
                        ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = InfroT.sys_notice[i].title;
                        ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = InfroT.sys_notice[i].content;
						// The label already holds the full content at this point, so its corners
						// give the rendered height. Above 150 units, the label shows at most the
						// first 50 characters plus the "details" suffix, and the button is wired
						// to Xiangxi. Math.Min keeps Substring in range when the content is
						// shorter than 50 characters.
						if(((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().TopLeft.y - ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().BottomRight.y >150.0f)
						{
							((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.one;
							((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = InfroT.sys_notice[i].content.Substring(0, Math.Min(50, InfroT.sys_notice[i].content.Length)) + "... 请点击详细";
                            ((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").scriptWithMethodToInvoke = this;
                            ((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").methodToInvoke = "Xiangxi";
						}
						else
						{
							((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.zero;

							((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = InfroT.sys_notice[i].content;
						}
                        // The full text is cached even when the label shows only a shortened
                        // version, so Xiangxi always shows the whole notice.
                        xiangxiTitle = InfroT.sys_notice[i].title;
                        xiangxiContent = InfroT.sys_notice[i].content;
                        // Each selection re-points the claim button at this list and stores the
                        // selected btnID for OnLingqu.
                        uiParent.GetSprite<UIButton>("lingqu").scriptWithMethodToInvoke = this;
                        uiParent.GetSprite<UIButton>("lingqu").methodToInvoke = "OnLingqu";
                        ID = index;
                    }
                    else
                    {
                        // Resetting non-matching groups is what removes the highlight from the
                        // previously selected entry.
                        GetSprite<UIListGroupForGongGao>("teshu" + i).transform.FindChild("title").GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.Black;
                        GetSprite<UIListGroupForGongGao>("teshu" + i).transform.FindChild("di").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
                        GetSprite<UIListGroupForGongGao>("teshu" + i).transform.FindChild("titleBtn").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);    
                    }
                }
            }            
        }
        // Mirrors the kind 1 branch for update notices, reading InfroG and "gengxin" keys.
        if (_kindID == 0)
        {            
            if (lengthGengxin > 0)
            {
                for (int i = 0; i < lengthGengxin; i++)
                {
                    if (GetSprite<UIListGroupForGongGao>("gengxin" + i).btnID == index)
                    {
                        scrollList.UpdateCamera();
                        GetSprite<UIListGroupForGongGao>("gengxin" + i).transform.FindChild("title").GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.baise;
                        GetSprite<UIListGroupForGongGao>("gengxin" + i).transform.FindChild("di").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
                        GetSprite<UIListGroupForGongGao>("gengxin" + i).transform.FindChild("titleBtn").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);    
                        ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = InfroG.sys_notice[i].title;
                        ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = InfroG.sys_notice[i].content;                    
						// Same 150-unit height test and 50-character cut as for special notices.
						if(((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().TopLeft.y - ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().BottomRight.y >150.0f)
						{
							((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.one;
							((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = InfroG.sys_notice[i].content.Substring(0, Math.Min(50, InfroG.sys_notice[i].content.Length)) + "... 请点击详细";
                            ((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").scriptWithMethodToInvoke = this;
                            ((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").methodToInvoke = "Xiangxi";
						}
						else
						{
							((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.zero;
							((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = InfroG.sys_notice[i].content;
						}
						// The cached text and the claim wiring follow the update notice in the
						// same way as for special notices.
						xiangxiTitle = InfroG.sys_notice[i].title;
						xiangxiContent = InfroG.sys_notice[i].content;
						uiParent.GetSprite<UIButton>("lingqu").scriptWithMethodToInvoke = this;
						uiParent.GetSprite<UIButton>("lingqu").methodToInvoke = "OnLingqu";
						ID = index;
                    }
                    else
                    {
                        GetSprite<UIListGroupForGongGao>("gengxin" + i).transform.FindChild("title").GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.Black;
                        GetSprite<UIListGroupForGongGao>("gengxin" + i).transform.FindChild("di").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
                        GetSprite<UIListGroupForGongGao>("gengxin" + i).transform.FindChild("titleBtn").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);    
                    }
                }
            }
            
        }
        // Helper topics have no server data. The panel text comes from ShowDetailMess, and the
        // claim button and ID are not touched here.
        if (_kindID == 2)
        {
            if (lengthHelper > 0)
            {
                // The loop is 1-based to match the "zhushou1" to "zhushou13" keys from
                // CreatZhuShou. Matching is on each group's helperIndex.
                for (int i = 1; i <= lengthHelper; i++)
                {
                    if (GetSprite<UIListGroupForGongGao>("zhushou" + i).helperIndex == index)
                    {
                        scrollList.UpdateCamera();
                        // Only the background button is disabled for the helper entry; titleBtn is
                        // left as it was.
                        GetSprite<UIListGroupForGongGao>("zhushou" + i).transform.FindChild("di").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
                        ((UIForGongGao)uiParent).GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.zero;
                        // The "details" button is hidden first because the helper texts are never
                        // measured or shortened.
                        ShowDetailMess(index);                   
                        GetSprite<UIListGroupForGongGao>("zhushou" + i).transform.FindChild("title").GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.baise;
                    }
                    else
                    {
                        GetSprite<UIListGroupForGongGao>("zhushou" + i).transform.FindChild("title").GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.Black;
                        GetSprite<UIListGroupForGongGao>("zhushou" + i).transform.FindChild("di").transform.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
                    }
                }
            }            
        }
        
            
    }

    /// <summary>
    /// Fills the shared "TeshuText" panel with a fixed title and content for helper topics 1 to 13,
    /// and records the topic in helperIndex.
    /// </summary>
    public void ShowDetailMess(int index)
    {
        // Each case sets helperIndex to index before writing the text, so SetHelperIndex reports
        // the topic now on screen.
        switch (index)
        {
            case 1:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "阵营战";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到10级，自动被分配到“龙”“虎”阵营，每天对不同阵营的玩家进行挑战后可获得阵营战积分，每日0时结算，积分高的阵营获胜，玩家每天可以通过军机营，进入阵营战领取大量奖励。";
                break;
            case 2:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "捕捉奴隶";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到10级，获得1个牢房位，可以通过牢房占领其他玩家的领地，将对方捕捉成自己的奴隶，每个牢房每天可折磨奴隶5次，折磨奴隶的方式不同可获得的奖励不同，折磨奴隶还有几率可获得元宝。";
                break;
            case 3:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "群英会";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到11级，点击军机营，进入群英会即可参加，群英会战斗形式是单独武将带兵战斗，玩家通过战胜比自己排名高的玩家提升排名，每天可挑战15次，每日0时刷新，排名越高获得奖励越多"; 
                break;
            case 4:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "装备合成";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到20级，并且装备等级强化至20级，可进行装备合成，当装备强化至20级时，会出现合成按钮，点击即可合成，装备合成需要消耗大量材料，合成后装备品质会随机变化。"; 
                break;
            case 5:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "竞技场";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到22级，点击军机营，即可进入竞技场，竞技场战斗形式是单独武将不带兵战斗，玩家通过战胜比自己排名高的玩家提升名次，每天可挑战15次，每日0时刷新，排名越高获得奖励越多。"; 
                break;
            case 6:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "武将升星";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到24级，武将升星功能开启，4星以上武将可以进行升星操作，武将升级后属性会大幅提升。"; 
                break;
            case 7:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "武将探险";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到25级，通过藏宝洞进入探险功能，探险有几率获得元宝、铜币、粮食、人口、士兵等多种丰富奖励，探险奖励根据属性不同获得奖励不同。品质越高奖励越多。"; 
                break;
            case 8:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "高级策略府";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到25级，通过策略府出现高级策略技能，升级可提升玩家持有的全体武将属性。"; 
                break;
            case 9:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "捕捉奴隶";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到30级，获得1个牢房位，可以通过牢房占领其他玩家的领地，将对方捕捉成自己的奴隶，每个牢房每天可折磨奴隶5次，折磨奴隶的方式不同可获得的奖励不同，折磨奴隶还有几率可获得元宝。"; 
                break;
            case 10:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "军团战";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到32级，可通过军机营进入军团争霸，玩家通过战胜比自己排名高的玩家提升名次，每天可挑战15次，每日0时刷新，排名越高获得奖励越多。"; 
                break;           
            case 11:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "点将台";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到32级，可在主界面进入点将台配置武将群体战斗时的出战武将，默认开启3个武将位、40级开放第4个、45级开放第5个。";
                break;
            case 12:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "精英战役";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到33级，可通过出征进入精英战役，战斗胜利后可获得大量奖励，同时还有各类装备和技能书。"; 
                break;
            case 13:
                helperIndex = index;
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "捕捉奴隶";
                ((UIForGongGao)uiParent).GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<CLUILabel>().Text = "玩家达到40级，获得1个牢房位，可以通过牢房占领其他玩家的领地，将对方捕捉成自己的奴隶，每个牢房每天可折磨奴隶5次，折磨奴隶的方式不同可获得的奖励不同，折磨奴隶还有几率可获得元宝。"; 
                break;
            // Any other index only blanks the first SpriteText found under this list's own
            // transform. The panel text and helperIndex are left as they were.
            default:
                transform.GetComponentInChildren<SpriteText>().Text = string.Empty;
                break;
        }
    }
}
