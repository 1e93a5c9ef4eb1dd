/// <summary>
/// Links a levelID to a tequan string, a gold limit and hougong points, all -1 or empty until
/// filled.
/// </summary>
public class TeQuanItem
{
    public int levelID;
    public string tequanvalue;
    public int goldLimit;
    public int hougongPoint;

    public TeQuanItem()
    {
        levelID = -1;
        tequanvalue = string.Empty;
        goldLimit = -1;
        hougongPoint = -1;
    }
}
