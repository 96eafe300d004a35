/// <summary>
/// 版本枚举
/// </summary>
public enum VersionName
{
    /// <summary>
    /// 360的版本
    /// </summary>
    V_360,
    /// <summary>
    /// 普通的版本
    /// </summary>
    V_Normal,
    /// <summary>
    /// 与91等平台合作的版本
    /// </summary>
    V_91,
    /// <summary>
    ///内测版
    /// </summary>
    V_Develop,
}
