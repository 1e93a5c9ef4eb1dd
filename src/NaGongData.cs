/// <summary>
/// Holds an id, a consume value and twelve ints in itemInfo, all starting at 0.
/// </summary>
public class NaGongData
{
    public int id;
    public int[] itemInfo;
    public int consume;

    public NaGongData()
    {
        id = 0;
        itemInfo = new int[12];
        consume = 0;
    }
}
