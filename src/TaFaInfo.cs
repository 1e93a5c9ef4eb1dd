/// <summary>
/// Only id and requireLevel get defaults; the other fields start at null or 0.
/// </summary>
public class TaFaInfo
{
    public int id;//塔法ID！
    public string requireLevel;
    public string tafaName;
    public string awards;//奖励说明
    public int daID;//开启大殿开关
    public int zhenbaoID;//开启珍宝阁开关

    public TaFaInfo()
    {
        id = -1;
        requireLevel = string.Empty;

    }
}
