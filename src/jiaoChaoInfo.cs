/// <summary>
/// Holds a player's name, id, time string, jifen and a long NP value, with -1, 0 or empty as unset
/// values.
/// </summary>
public class jiaoChaoInfo{

    public string player_name;
    public int player_dcID;
    public string time;
    public int player_jifen;
    public long npValue;

    public jiaoChaoInfo()
    {
        player_name = string.Empty;
        player_dcID = -1;
        time = string.Empty;
        player_jifen = -1;
        npValue = 0;
    }
}
