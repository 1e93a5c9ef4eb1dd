/// <summary>
/// Holds a three-part level ID in country-city-level order, plus city name, level name and enemy
/// count. The getters and static helpers split that ID on '-' and parse one part per call, and
/// CreateIntactLevelID builds it from its numbers.
/// </summary>
public class ZhengZhanLevelData
{
    public string levelId;
    public string cityName;
    public string levelName;
    public int enemyNum;

    public ZhengZhanLevelData()
    {
        levelId = string.Empty;
        levelName = string.Empty;
        cityName = string.Empty;
        enemyNum = -1;
    }

    /// <summary>
    /// A missing part throws IndexOutOfRangeException and a non-numeric part throws
    /// FormatException.
    /// </summary>
    public int GetLevelCountyId()
    {
        string[] Data = levelId.Split(new char[1] { '-' });
        return int.Parse(Data[0]);
    }

    public int GetLevelCityId()
    {
        string[] Data = levelId.Split(new char[1] { '-' });
        return int.Parse(Data[1]);
    }

    /// <summary>
    /// There is no grid part as in LevelData, so index 2 holds the level: "1-2-3" gives 3.
    /// </summary>
    public int GetLevelLevelId()
    {
        string[] Data = levelId.Split(new char[1] { '-' });
        return int.Parse(Data[2]);
    }

    /// <summary>
    /// (1, 2, 3) gives "1-2-3"; the numbers must be non-negative to be read back, because a minus
    /// sign would be taken as a separator.
    /// </summary>
    public static string CreateIntactLevelID(int CountryID, int CityID, int LevelId)
    {
        string str = string.Empty;
        str += CountryID.ToString();
        str += "-";
        str += CityID.ToString();
        str += "-";
        str += LevelId.ToString();
        return str;
    }
    public static int GetCountryIDFormIntactID(string mIntactID)
    {
        string[] Data = mIntactID.Split(new char[1] { '-' });
        return int.Parse(Data[0]);
    }

    public static int GetCityIDFormIntactID(string mIntactID)
    {
        string[] Data = mIntactID.Split(new char[1] { '-' });
        return int.Parse(Data[1]);
    }

    public static int GetLevelIDFormIntactID(string mIntactID)
    {
        string[] Data = mIntactID.Split(new char[1] { '-' });
        return int.Parse(Data[2]);
    }
}
