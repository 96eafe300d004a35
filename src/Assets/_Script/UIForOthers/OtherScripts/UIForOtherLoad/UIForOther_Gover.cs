/*
 * Controls the government building of a visited city: a truce countdown, the holder's name and
 * head, and a coin button for collecting tax. SetState, called from Start, looks up the scene
 * objects and sets visibility from government_Protect_status. Update then recomputes the truce
 * label and the button every frame. During truce a tap only shows a message. Otherwise it opens a
 * government panel, or sends addQuantity or slaveGovernment, depending on camp, the holder flag
 * and whether the tax time has passed.
 */
using UnityEngine;
using System.Collections;

public class UIForOther_Gover : MouseInvoke
{
    /// <summary>
    /// Copy of government_Protect_status taken in SetState and passed on when the panel is opened.
    /// </summary>
    int m_nState;

    SpriteText Label;
    SpriteText Name;
    UIButton Btn;
    UIButton Info;
    UIButton InfoKuang;
    UIButton Empty;

    // Use this for initialization
    void Start()
    {
        SetState();
    }

    void Update()
    {
        // Recomputed every frame, so the label appears or disappears by itself when truceEnd
        // changes.
        if (GamePlayer.Instance.other.truceEnd - Time.realtimeSinceStartup > 0)
        {
            Label.transform.localScale = Vector3.one;
            Label.Text = "免战时间: " + FormatTime((int)(GamePlayer.Instance.other.truceEnd - Time.realtimeSinceStartup));
        }
        else
            Label.transform.localScale = Vector3.zero;
        // The button is decided from scratch each frame. It shows when the holder flag is 1, the
        // tax time has passed, and either taxes remain or IsYBJiaShou is set; otherwise it is
        // hidden. Because of this, hiding it in MouseTap lasts only until a frame where these
        // conditions still hold.
        if (GamePlayer.Instance.other.MyOccuPied == 1)
        {
            if (GamePlayer.Instance.other.shuishouTime < Time.realtimeSinceStartup)
            {
                if (GamePlayer.Instance.other.shuishouLeft > 0)
                {
                    Btn.transform.localScale = Vector3.one;
                }
                else
                {
                    Btn.transform.localScale = Vector3.zero;
                }
                if (GamePlayer.Instance.other.IsYBJiaShou) //假收状态
                {
                    Btn.transform.localScale = Vector3.one;
                }

            }
            else
            {
                Btn.transform.localScale = Vector3.zero;
            }
        }
        else
        {
            Btn.transform.localScale = Vector3.zero;
        }
    }
    protected override void MouseTap(Vector3 mousePosition)
    {
        base.MouseTap(mousePosition);

        if (GamePlayer.Instance.other.truceEnd <= Time.realtimeSinceStartup)
        {
            // Camp -1 opens a different panel, and none of the tax or bribe paths below run.
            if (GamePlayer.Instance.other.camp == -1)
            {
                GameObject.Find("OthermianbanGroup").GetComponent<UIForOther_mianbanGroup>().LoadGMGoverment();
            }
            else
            {
                if (GamePlayer.Instance.other.MyOccuPied == 1)
                {
                    if (GamePlayer.Instance.other.shuishouTime <= Time.realtimeSinceStartup)
                    {
                        if (GamePlayer.Instance.other.shuishouLeft > 0)//点击领取铜币
                        {
                            GameObject.Find("MsgManagerForOther").GetComponent<UIForOther_MsgManager>().addQuantity();
                            Btn.transform.localScale = Vector3.zero;
                        }
                        else if (GamePlayer.Instance.other.IsYBJiaShou)
                        {
                            GMLog.CreatGMLog("税收铜币" +
                                 GamePlayer.Instance.other.ShuiShouCoin.ToString(),
                                 CLUILabel.Enum_NormalColor.Huang, 0.2f);
                            Btn.transform.localScale = Vector3.zero;
                            GamePlayer.Instance.other.IsYBJiaShou = false;
                        }
                        else
                        {
                            GameObject.Find("MsgManagerForOther").GetComponent<UIForOther_MsgManager>().slaveGovernment();
                        }

                    }
                    else
                        GameObject.Find("MsgManagerForOther").GetComponent<UIForOther_MsgManager>().slaveGovernment();
                }
                else
                {
                    // Someone else holds it, so the panel opens with the stored protect status.
                    GameObject.Find("OthermianbanGroup").GetComponent<UIForOther_mianbanGroup>().LoadGoverment(m_nState);
                }
            }
        }
        else
        {
            GMLog.CreatGMLog(" 免战中,请稍等", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    string FormatTime(int time)
    {
        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString()) + ":" +
            (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" +
            (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    }

    /// <summary>
    /// Repeats every lookup on each call. Start calls it first, so Update never runs with Label or
    /// Btn unset.
    /// </summary>
    public void SetState()
    {
        Label = GameObject.Find("GuanFu_Fight").GetComponent<SpriteText>();
        Name = GameObject.Find("wujiang/zhanlingrenname").GetComponent<SpriteText>();
        Btn = GameObject.Find("yinliang").GetComponentInChildren<UIButton>();
        InfoKuang = GameObject.Find("wujiangtouxiang").GetComponent<UIButton>();
        Info = GameObject.Find("wujiangtouxiang/wujiangtouxiang").GetComponent<UIButton>();


        m_nState = GamePlayer.Instance.other.government_Protect_status;

        if (GamePlayer.Instance.other.truceEnd <= Time.realtimeSinceStartup)
        {
            Label.transform.localScale = Vector3.zero;
        }
        else
        {
            Label.transform.localScale = Vector3.one;
        }

        // States other than 0, 1 and 2 leave the name and frame as the scene had them. State 1
        // shows the general and state 2 shows the occupier. Only state 2 touches the coin button
        // here.
        switch (m_nState)
        {
            case 0:
                Name.transform.localScale = Vector3.zero;
                InfoKuang.transform.localScale = Vector3.zero;
                break;
            case 1:
                Name.transform.localScale = Vector3.one;
                InfoKuang.transform.localScale = Vector3.one;
                Name.Text = GamePlayer.Instance.other.generalName;
                GUIUtils.SetButtonTexture(Info, GamePlayer.Instance.other.generalHead);
                break;
            case 2:
                Name.transform.localScale = Vector3.one;
                InfoKuang.transform.localScale = Vector3.one;
                GUIUtils.SetNameLabel(Name, GamePlayer.Instance.other.OccupiedName, 80); ;
                // StartCoroutine runs SetOccHead up to its first yield at once, so the head
                // texture is set before SetState returns.
                StartCoroutine(SetOccHead());

                if (GamePlayer.Instance.other.MyOccuPied == 1)
                {
                    if (GamePlayer.Instance.other.shuishouTime <= Time.realtimeSinceStartup)
                    {
                        if (GamePlayer.Instance.other.shuishouLeft > 0)
                            Btn.transform.localScale = Vector3.one;
                    }
                }
                else
                {
                    Btn.transform.localScale = Vector3.zero;
                }
                break;
        }
    }
    IEnumerator SetOccHead()
    {
        GUIUtils.SetHeadTexture(Info.gameObject, GamePlayer.Instance.other.OccupiedHead);
        yield return null;
    }
}
