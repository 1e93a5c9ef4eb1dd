/// <summary>
/// Alliance record. Every int and float starts at -1 and every string starts empty, so -1 can be
/// told apart from a real zero.
/// </summary>
public class LianMeng
{
    public int id;//联盟ID
    public string name;//联盟名字
    public int exp;//联盟经验值
    public int level;//联盟等级 等级可以伸缩，为了配表
    public int money;//联盟资金
    public int completeValue;//联盟最终分配值
    public string mengzhuName;//盟主名字
    public int memNum;//盟员总数
    public string xuanyan;//联盟宣言
    /// <summary>
    /// Kept as one slash-separated string, for example 2/3/9/8. Readers must split it themselves.
    /// </summary>
    public string qjLevel;//全部门的简历等级（商业/军事/农业/政治），例如2/3/9/8
    public float combatAbility;//战力
    /// <summary>
    /// The four mc_ fields are per-department levels. They are set in the order agr, bus, mol, pol,
    /// but each one starts at -1 regardless.
    /// </summary>
    public int mc_bus;//盟长等级       商
    public int mc_agr;//盟长等级       农
    public int mc_pol;//盟长等级       政
    public int mc_mol;//盟长等级       军

    public string gonggao;//联盟公告

    public LianMeng()
    {
        id = -1;
        name = string.Empty;
        gonggao = string.Empty;
        exp = -1;
        level = -1;
        money = -1;
        completeValue = -1;
        memNum = -1;
        mengzhuName = string.Empty;
        xuanyan = string.Empty;
        qjLevel = string.Empty;
        combatAbility = -1;
        mc_agr = -1;
        mc_bus = -1;
        mc_mol = -1;
        mc_pol = -1;
    }
}
