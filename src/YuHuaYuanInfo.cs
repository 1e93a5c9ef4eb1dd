/// <summary>
/// Holds a level, experience, three feizi slots, three zhiwu slots and a time, each -1 until
/// filled.
/// </summary>
public class YuHuaYuanInfo
{

    public int level;
    public int exp;
    public int feizi1;
    public int feizi2;
    public int feizi3;
    public int zhiwu1;
    public int zhiwu2;
    public int zhiwu3;
    public int time;

    public YuHuaYuanInfo()
    {
        level = -1;
        exp = -1;
        feizi1 = -1;
        feizi2 = -1;
        feizi3 = -1;
        zhiwu1 = -1;
        zhiwu2 = -1;
        zhiwu3 = -1;
        time = -1;
    }
}
