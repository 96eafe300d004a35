/// <summary>
/// 包裹Item的脚本。
/// </summary>
public class ItemForBaoGuo : CLUIItem
{
    protected override string sprites()
    {
        return @"
		baowu,		baowu,		Group;
		cailiao,	cailiao,	Group;
		jineng,		jineng,		Group;
		zhuangbei,	zhuangbei,	Group;
		";
    }
    /// <summary>
    /// Adds nothing beyond the base initialization.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
    }
}
