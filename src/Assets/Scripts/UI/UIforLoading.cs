/*
 * Loading-screen panel that finds its progress-bar button, tip label and number display under its
 * own transform in Awake, shows one random tip in Start, and redraws the bar and percentage each
 * time a caller passes a new fraction to SetPro.
 */
using UnityEngine;

public class UIForLoading : MonoBehaviour
{
    private UIButton jinduButton;
    private CLUILabel duqueLabel;
    private NumberMaker numberMaker;

    // Use this for initialization
    void Awake()
    {
        jinduButton = transform.Find("JinDu").GetComponent<UIButton>();
        duqueLabel = transform.Find("Label").GetComponent<CLUILabel>();
        numberMaker = transform.Find("NumberMaker").GetComponent<NumberMaker>();
    }
    void Start()
    {
        duqueLabel.Text = GetTiShi();
    }

    string GetTiShi()
    {
        // The integer overload of Random.Range excludes the upper bound, so this returns 0 to 8
        // and each numbered case has an equal chance.
        switch (Random.Range(0, 9))
        {
            case 0:
                return "提高官府的等级可以提高黄金收益。";
            case 1:
                return "提高城墙和箭塔的等级有助于防守。";
            case 2:
                return "使用道具刷新客栈 更容易招到名将。";
            case 3:
                return "好马配好鞍 好武将要配好技能哦。";
            case 4:
                return "不喜欢被打 可以使用免战牌。";
            case 5:
                return "强化装备 可以大幅提高武将的战斗力。";
            case 6:
                return "没用的装备可以卖掉 收回成本。";
            case 7:
                return "战胜敌对阵营的玩家可以获得阵营积分。";
            case 8:
                return "要及时收取资源哦 否则都被别人拿走啦。";
            default:
                return "多邀请好友 好友越多攻防加成越高。";
        }
    }

    /// <summary>
    /// 设置进度
    /// </summary>
    public void SetPro(float pro)
    {
        // pro is a fraction from 0 to 1, and the UV height is cut by the same fraction as the
        // button height, so the texture is cropped rather than squashed; for pro 0.5 the bar is
        // 287 by 133.5.
        jinduButton.SetUVs(new Rect(0,0,1,pro));
        jinduButton.SetSize(287, 267 * pro);
        // Ceil rounds partial percents up, so pro 0.123 gives 12.3, then 13, and the display shows
        // "13%".
        numberMaker.MakeNum(Mathf.Ceil(pro * 100).ToString()+"%");
    }
}
