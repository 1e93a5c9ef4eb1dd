/// <summary>
/// Holds an id, a limit and a gold cost, each -1 until filled.
/// </summary>
public class YunShi{
    public int ysID;
    public int limit;//搬运脸
    public int gold;//消耗价格,元宝

    public YunShi()
    {
        ysID = -1;
        limit = -1;
        gold = -1;
    }
}
