/// <summary>
/// The constructor leaves the fields at 0 and null; only calling ShenXian sets them to -1 and
/// empty.
/// </summary>
public class ShenXianInfo
{
    public int id;//神仙id
    public int level;//当前等级
    public int yuanbao;//购买价格，配置表给出
    public string effect_toUp;//升一级增加的属性

    //默认构造函数
    public ShenXianInfo()
    { 
    }

    public void ShenXian()
    {
        id = -1;
        level = -1;
        yuanbao = -1;

        effect_toUp = string.Empty;
    }
}
