/// <summary>
/// Building ids sent as the position list of AskUnLockInfo. The palace buildings are the POSITION
/// codes that dealPosition acts on (13-16). The second group is what leaving the palace asks for the
/// main map; it equals the "10|9|11|12" that the other Leave() methods send, in the same order.
/// </summary>
public enum FunctionEnum
{
    yingtian = 9,
    zhongshu = 10,
    qinggong = 11,
    hanlinyuan = 12,
    chuxiugong = 13,
    jiaotaidian = 14,
    taihedian = 15,
    yuhuayuan = 16,
}
