/// <summary>
/// Holds an id, a level, an NP reward and a point value, all -1 until filled in.
/// </summary>
public class CultureInfo{

    public int id;
    public int level;
    public int reward_NP;
    public int culture_point;

    public CultureInfo()
    {
        id = -1;
        level = -1;
        reward_NP = -1;
        culture_point = -1;
    }

}
