/// <summary>
/// CMV_Rank is the ranking kind of the conquest screen (POSITION.ZHENGFUSHIJIE); CMV_ZhenBao is the
/// isneed flag of AskProp that makes doPropResult open the treasure-house item panel.
/// </summary>
public enum CheckMsgVersion
{
    CMV_ZhenBao = 1,
    CMV_Rank = 32,
}
