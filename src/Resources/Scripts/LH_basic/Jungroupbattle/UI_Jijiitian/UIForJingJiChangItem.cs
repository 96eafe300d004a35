/// <summary>
/// Shows a faction mark: SetZhenYing shows the long group for 0 and the hu group for 1, and shows
/// neither for other values. It only turns marks on, never off.
/// </summary>
public class UIForJingjichangItem : CLUIItem
{
    #region 具体设置

    //声明资源//封面原画，//精灵，//文字//按钮
    protected override string sprites()
    {
        return @"
		long,	long,	Group;
		hu,		hu,		Group;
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
    }

    public void SetZhenYing(int countryID)
    {
        switch (countryID)
        {
            case 0:
                ShowSprite("long", true);
                break;
            case 1:
                ShowSprite("hu", true);
                break;
        }
    }

    #endregion

}
