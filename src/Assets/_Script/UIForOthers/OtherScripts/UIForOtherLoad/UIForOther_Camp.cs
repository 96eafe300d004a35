/*
 * Drives the barracks on a visited city. While barrackFinishTime lies ahead it shows a production
 * countdown, and once that time passes it swaps to a collect button. On tap it asks the message
 * manager for a speed-up or a steal with building id 3. Start picks the first visibility from
 * barrack_status, Update advances the state, and MouseTap acts on that state.
 */
using UnityEngine;

public class UIForOther_Camp : MouseInvoke
{

    protected override void MouseTap(Vector3 mousePosition)
    {
        base.MouseTap(mousePosition);
        // A speed-up goes out only while counting down (state 2 or 3) with time remaining. A steal
        // goes out only once Update has reached state 5.
        if (m_nState == 2 || m_nState == 3)
        {
            if (GamePlayer.Instance.other.barrackFinishTime > Time.realtimeSinceStartup)
            {
                GameObject.Find("MsgManagerForOther").GetComponent<UIForOther_MsgManager>().SendSpeedUpMsg(3, GamePlayer.Instance.other.id);
            }
        }
        else if (m_nState == 5)
        {
            GameObject.Find("MsgManagerForOther").GetComponent<UIForOther_MsgManager>().SendStealMsg(3, GamePlayer.Instance.other.id);
        }
    }

    int m_nState;

    SpriteText Label;
    UIButton Btn;

    void Start()
    {
        Label = GameObject.Find("BingYing_Product").GetComponent<SpriteText>();
        Btn = GameObject.Find("shibing").GetComponentInChildren<UIButton>();
        m_nState = GamePlayer.Instance.other.barrack_status;

        // Status values without the 2 bit, such as 0, 1, 4 or 5, hide both label and button. When
        // the bit is set, the finish time chooses between countdown and button.
        if ((m_nState&2) == 0)
        {
            Label.transform.localScale = Vector3.zero;
            Btn.transform.localScale = Vector3.zero;
        }
        else
        {
            if (GamePlayer.Instance.other.barrackFinishTime > Time.realtimeSinceStartup)
            {
                Label.transform.localScale = Vector3.one;
                Btn.transform.localScale = Vector3.zero;
            }
            else
            {
                Label.transform.localScale = Vector3.zero;
                Btn.transform.localScale = Vector3.one;
            }
        }
    }

    void Update()
    {
        switch (m_nState)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                if (GamePlayer.Instance.other.barrackFinishTime > Time.realtimeSinceStartup)
                {
                    Label.Text = FormatTime((int)(GamePlayer.Instance.other.barrackFinishTime - Time.realtimeSinceStartup));
                }
                else
                {
                    // The finish time has passed. State 4 on the next frame shows the button once
                    // and then settles in 5, where taps send a steal.
                    m_nState = 4;
                }
                break;
            case 3:
                if (GamePlayer.Instance.other.barrackFinishTime > Time.realtimeSinceStartup)
                {
                    Label.Text = FormatTime((int)(GamePlayer.Instance.other.barrackFinishTime - Time.realtimeSinceStartup));
                }
                else
                {
                    m_nState = 4;
                }
                break;
            case 4:
                Btn.transform.localScale = Vector3.one;
                Label.transform.localScale = Vector3.zero;
                m_nState = 5;
                break;
            case 5:
                break;
        }
    }

    string FormatTime(int time)
    {
        // Zero-pads each part to two digits: 3725 seconds gives 01:02:05. Hours of 100 or more
        // keep all their digits.
        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString()) + ":" +
            (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" +
            (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    }
}
