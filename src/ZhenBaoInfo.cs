/// <summary>
/// Holds an id, name, type, jiacheng value and detail, using -1 and empty strings as unfilled
/// markers.
/// </summary>
public class ZhenBaoInfo{
    public int zhenbaoID;
    public string name;
    public int type;
    public int jiachengValue;
    public string detail;

    public ZhenBaoInfo()
    {
        zhenbaoID = -1;
        name = string.Empty;
        type = -1;
        jiachengValue = -1;
        detail = string.Empty;
    }
}
