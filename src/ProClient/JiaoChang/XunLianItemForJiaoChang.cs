/*
 * Shows one of three groups for a training row: xunlian, daojishi or shouhuo. ShowSprite records
 * whether daojishi is showing. SetRemainTime stores an absolute realtimeSinceStartup deadline and
 * shows daojishi. While that flag is set, Update writes the remaining time into daojishi's
 * label_time each frame; once the deadline passes it switches to shouhuo, which clears the flag so
 * the switch happens once.
 */
using UnityEngine;

public class XunLianItemForJiaoChang : CLUIItem
{
    #region 成员变量
    private bool isRemainTime;
    private float remainTime;
    #endregion

    #region 所需资源
    protected override string sprites()
    {
        return @"
		daojishi,	daojishi,	Group;
		shouhuo,	shouhuo,	Group;
		xunlian,	xunlian,	Group;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }
    #endregion

    #region 初始化控件
    public override void Initialize()
    {
        base.Initialize();
        isRemainTime = false;
    }
    #endregion

    public override void ShowSprite(string key_of_sprite, bool init)
    {
        base.ShowSprite(key_of_sprite, init);
        switch (key_of_sprite)
        {
            case "daojishi":
                isRemainTime = true;
                break;
            case "shouhuo":
                isRemainTime = false;
                break;
            case "xunlian":
                isRemainTime = false;
                break;
        }
    }

    public void SetRemainTime(float remain)
    {
        remainTime = remain;
        ShowSprite("daojishi", true);
    }

    void Update()
    {
        if (isRemainTime)
        {
            // The cast truncates, with no +1 as in the panel, so 0.7 s left shows 00:00:00 until
            // the switch.
            if (Time.realtimeSinceStartup < remainTime)
                GetSprite<CLUIGroup>("daojishi").transform.Find("label_time").GetComponent<SpriteText>().Text =
                    FormatTime((int)(remainTime - Time.realtimeSinceStartup));
            else
                ShowSprite("shouhuo", true);
        }
    }

    private string FormatTime(int time)
    {
        return
             (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString())
             + ":" +
             (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString())
             + ":" +
             (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    }
}
