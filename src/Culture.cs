/// <summary>
/// Pairs an id with a name; a new instance holds -1 and an empty name.
/// </summary>
public class Culture{
    public int id;
    public string name;

    public Culture()
    {
        id = -1;
        name = string.Empty;
    }
}
