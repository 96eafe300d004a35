//医馆状态：hospital.status 的值（第0位升级中，第1位治疗中）
public enum HospitalState
{
    StateFree = 0,
    StateTrain = 2,
    /// <summary>
    /// 3 is both bits: levelling up while treating.
    /// </summary>
    StateLvUpTrain = 3,
}
