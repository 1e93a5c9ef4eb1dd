/// <summary>
/// One member record with name, position, contribution, consume counts, time strings, jiansheType,
/// NPValue and jxCount; every int starts at -1 and every string starts empty.
/// </summary>
public class lmMemberInfo{
    public string memName;
    public int position;
    public int contribution;
    public int todayConsume;
    public int totalConsume;
    public string consumeTime;
    public int jiansheType;
    public int NPValue;
    public string time;

    public int jxCount;//今日进贡次数


    public lmMemberInfo()
    {
        memName = string.Empty;
        position = -1;
        contribution = -1;
        todayConsume = -1;
        totalConsume = -1;
        consumeTime = string.Empty;
        jiansheType = -1;
        NPValue = -1;
        time = string.Empty;

        jxCount = -1;
    }

}
