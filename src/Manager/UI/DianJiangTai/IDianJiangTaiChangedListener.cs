/// <summary>
/// 监听点将台上阵武将信息发生变化的接口
/// </summary>
public interface IDianJiangTaiChangedListener
{
    /// <summary>
    /// 点将台上阵武将信息发生变化的回调
    /// </summary>
    void DianJiangTaiChanged();
}
