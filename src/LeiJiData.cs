/// <summary>
/// Activity counters, mostly in today and all-time pairs, plus login, sign-in and other counts. The
/// constructor sets most fields to -1 as an unset marker, but jxCount and zhaojianCount start at 0,
/// and czHuoYueDian is not set at all, so it also starts at 0.
/// </summary>
public class LeiJiData
{
    public int today_pyzzCount;//今日批阅奏章的数量记录
    public int total_pyzzCount;//历史批阅奏章的数量记录
    public int today_czGold;//今日消费元宝的数量记录
    public int total_czGold;//历史消费元宝的数量记录
    public int today_ngCount;//今日拿贡品的数量记录
    public int total_ngCount;//历史拿贡品的数量记录
    /// <summary>
    /// Both levy records are strings that start empty, unlike the int counters, so a reader has to
    /// parse them.
    /// </summary>
    public string today_levyCount;//今日征收的数量记录
    public string total_levyCount;//历史征收的数量记录
    public int today_xfCount;//今日巡访次数
    public int total_xfCount;//历史巡访次数
    public int today_fpzCount;//今日翻牌子的记录
    public int total_fpzCount;//历史翻牌子的记录
    public int today_pyhzCount;//今日陪演皇子的次数记录
    public int total_pyhzCount;//历史陪演皇子的次数记录
    public int today_ylCount;//今日训练的次数记录
    public int total_ylCount;//历史训练的次数记录
    public int czHuoYueDian;//充值活跃度
    public int lxqdCount;//连续签到次数
    public int lxlogin;//连续登陆次数
    public int totallogin;//累计登陆次数
    public int zhuanyunCount;//转运
    public int yan1Count;//在养心殿与御前侍卫对话
    public int yan2Count;//在养心殿与王公大臣对话
    public int jxCount;//进贡
    public int zhaojianCount;//召见次数

    public LeiJiData()
    {
        lxqdCount = -1;
        today_czGold = -1;
        today_fpzCount = -1;
        today_levyCount = string.Empty;
        today_ngCount = -1;
        today_pyhzCount = -1;
        today_pyzzCount = -1;
        today_xfCount = -1;
        today_ylCount = -1;
        total_czGold = -1;
        total_fpzCount = -1;
        total_levyCount = string.Empty;
        total_ngCount = -1;
        total_pyhzCount = -1;
        total_pyzzCount = -1;
        total_xfCount = -1;
        total_ylCount = -1;
        jxCount = 0;
        lxlogin = -1;
        totallogin = -1;
        zhuanyunCount = -1;
        yan1Count = -1;
        yan2Count = -1;
        zhaojianCount = 0;
    }
}
