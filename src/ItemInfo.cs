/// <summary>
/// Item record. value, obj and fujia are strings, so any numeric meaning must be parsed by the
/// caller.
/// </summary>
public class ItemInfo{
    public int id;
    public int iconId;
    public string obj;
    public int type;
    public string value;
    public string name;
    public string fujia;
    public string detail;
    /// <summary>
    /// consume is a quantity, not a price, as the existing note says. Don't compare it with money
    /// fields.
    /// </summary>
    public int consume;//注意，这个消耗是数值，和价格不一样

    /// <summary>
    /// Values of obj, the item's use. 4 (POSITION.SANGONGLIUYUAN) is the consort rewards.
    /// </summary>
    public enum Type
    {
        WUJIN_SHANGCI = 4,
    }

    public ItemInfo()
    { 
        id = -1;
        iconId = -1;
        obj = string.Empty;
        type = -1;
        value = string.Empty;
        name = string.Empty;
        fujia = string.Empty;
        detail = string.Empty;
        consume = -1;
    }
}
