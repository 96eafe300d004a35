/*
 * Paged battle-report panel. Initialize requests page 1 with page size 5, and
 * RecvNetJingJiChang_GetBattle stores the total page count, draws the page label and arrows and
 * builds the list. Later pages are requested through PageOver, and their reply refreshes the list
 * and redraws the label and arrows from m_nPageNo.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIForJingjichangZhanbao : CLUIPanel1
{
    /// <summary>
    /// Total pages from the first reply; PageOver uses it as the upper bound.
    /// </summary>
    int m_nPageAllCount;
    int m_nPageNo;
    int pageSize;
    #region 具体设置

    //声明资源//封面原画，//精灵，//文字//按钮
    protected override string sprites()
    {
        return @"
		guanbi,				guanbi,				Button;
		jiantoushang,		jiantoushang,		Button;
		jiantouxia,			jiantouxia,			Button;
		List,				List,				List;
		yema,				yema,				Label;
		";
    }
    //声明资源//UIPrefabs下路径
    protected override string resources()//声明资源
    {
        return string.Empty;
    }
    //初始化
    public override void Initialize()
    {
        base.Initialize();//精灵，//文字//按钮
        this.pageSize = 5;
        this.gamelogic.SendMsg(new NetJingJiChang.GetBattle(this, 1, pageSize));
        this.InitButton();
        this.InitList();
    }

    public void RecvNetJingJiChang_GetBattle(NetJingJiChang.GetBattle infro)
    {
        // A missing log list is treated like a failure: the message shows and both arrows are
        // hidden.
        if (infro.flag == 1 && infro.logList != null)
        {
            this.GetSprite<SpriteText>("yema").Text = infro.pageNo.ToString() + "/" + infro.totalPage.ToString();
            m_nPageAllCount = infro.totalPage;
            showJianTou(infro.pageNo, infro.totalPage);
            this.SetPageNo(infro.pageNo);
            this.GetSprite<UIForJJCZhanbaoList>("List").CreatList(infro);
        }
        else
        {
            GMLog.CreatGMLog("暂无战报", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            this.GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
        }
    }
    #endregion

    #region 方法

    private void InitList()
    {
        // SetParent comes before Initialize here, the reverse of the arena panel's list setup.
        this.GetSprite<UIForJJCZhanbaoList>("List").SetParent(this);//战报列表方法
        this.GetSprite<UIForJJCZhanbaoList>("List").Initialize();//战报列表方法
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("jiantoushang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantoushang").methodToInvoke = "OnJiantoushang";

        GetSprite<UIButton>("jiantouxia").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantouxia").methodToInvoke = "OnJiantouxia";
    }

    private void OnGuanBi()
    {
        this.PClose();
    }

    private void OnJiantoushang()
    {
        this.GetSprite<UIForJJCZhanbaoList>("List").ToLastPage();
    }

    private void OnJiantouxia()
    {
        this.GetSprite<UIForJJCZhanbaoList>("List").ToNextPage();
    }

    private void SetPageNo(int nPageNo)
    {
        this.m_nPageNo = nPageNo;
    }

    public void PageOver(int nPageNo)
    {
        // Only an upper bound is checked: with 3 pages, page 4 sends nothing, while page 0 would
        // still be requested.
        if (nPageNo <= m_nPageAllCount)
        {
            this.gamelogic.SendMsg(new NetJingJiChang.GetPageScroll(this, nPageNo, pageSize));
        }
    }

    public void RecvNetJingJiChang_GetPageScroll(NetJingJiChang.GetPageScroll Infro)
    {
        this.GetSprite<UIForJJCZhanbaoList>("List").CreatListScroll(Infro);
        // m_nPageNo is whatever SetPageNo or ShowInfro last stored. PageOver does not change it,
        // so the label keeps that value unless ShowInfro is called with the new page.
        this.ShowInfro(m_nPageNo);
    }

    public void ShowInfro(int nPageNo)
    {
        this.m_nPageNo = nPageNo;
        this.GetSprite<SpriteText>("yema").Text = this.m_nPageNo.ToString() + "/" + this.m_nPageAllCount.ToString();
        showJianTou(m_nPageNo, m_nPageAllCount);
    }

    /// <summary>
    /// With one page both arrows hide. Otherwise, out of 3 pages, page 1 shows only jiantouxia,
    /// page 2 shows both, and page 3 shows only jiantoushang. A total of 0 passes both the page-1
    /// and last-page checks and ends with only jiantoushang shown.
    /// </summary>
    private void showJianTou(int nPageNo, int nPageCount)
    {
        if (nPageCount != 1)
        {
            if (nPageNo == 1)
            {

                this.GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
                this.GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.one;

            }
            if (nPageNo > 1 && nPageNo < nPageCount)
            {
                this.GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.one;
                this.GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.one;
            }
            if (nPageNo >= nPageCount)
            {
                this.GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.one;
                this.GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
            }
        }
        else
        {
            this.GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Gives other code the page number last stored here.
    /// </summary>
    public int ReturnPageNo()
    {
        return this.m_nPageNo;
    }
    #endregion
}
