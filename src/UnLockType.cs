/// <summary>
/// Ids asked with AskUnLockInfo on leaving a screen for the main map. They are the four main-map
/// buildings dealPosition restyles, in the order of the "10|9|11|12" the other Leave() methods send.
/// </summary>
public enum UnLockType
{
    ULT_ZhaoJi = 9,
    ULT_LingDi = 10,
    ULT_GongCeng = 11,
    ULT_FeiZi = 12,
}
