//民居状态：house.status 的值（第0位升级中，第1位招募中）
public enum HouseState
{
    StateFree = 0,
    StateLvUp = 1,
    StateTrain = 2,
    /// <summary>
    /// 3 is both bits: upgrading while recruiting.
    /// </summary>
    StateTrainLvUp = 3,
}

/// <summary>
/// Plain stages, not bit flags.
/// </summary>
public enum HouseLvUpState
{
    StateLvUpFree = 0,
    StateLvUping = 1,
    StateLvUpFinish = 2,
}

public enum HouseTrainState
{
    StateFree = 0,
    StateTrain = 1,
    StateFinish = 2,
}
