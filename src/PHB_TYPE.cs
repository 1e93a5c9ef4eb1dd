/// <summary>
/// Ranking kinds of the general's instance for AskPaihangbangData, the POSITION codes
/// JIANGSHIFUBEN_JIFEN, _JISHA and _MINGCHEN that doPangdanResult handles.
/// </summary>
public enum PHB_TYPE
{
    JINBI = 34,
    KILL = 35,
    CHEN = 36,
}
