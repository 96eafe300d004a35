/// <summary>
/// Declares a CLUIItem whose four named groups, fangshou, fangwen, jingong and youjian, come from
/// sprites(); it adds no resources and no logic of its own.
/// </summary>
public class ItemForXinxi : CLUIItem
{
    #region
    protected override string sprites()
    {
        return
        @"
		fangshou,	fangshou,	Group;
		fangwen,	fangwen,	Group;
		jingong,	jingong,	Group;
		youjian,	youjian,	Group;
		";
    }

    protected override string resources()
    {
        return @"";
    }
    #endregion

    public override void Initialize()
    {
        base.Initialize();
    }
}
