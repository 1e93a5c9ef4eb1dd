/// <summary>
/// Integer codes for screens and places. The values are not all distinct: 29 belongs to both
/// SANGONGLIUYUAN_FEIZI and HANLINGYUAN, and 34 belongs to both LIANMENG_HIHGT and
/// JIANGSHIFUBEN_JIFEN, so a value alone cannot tell those names apart.
/// </summary>
public class POSITION
{
    public const int JIAOTAIDIAN_1 = 1;
    public const int JIAOTAIDIAN_2 = 2;
    public const int JIAOTAIDIAN_3 = 3;
    /// <summary>
    /// ItemInfo.Type.WUJIN_SHANGCI uses this same value, 4.
    /// </summary>
    public const int SANGONGLIUYUAN = 4;
    public const int SANGONGLIUYUAN_FEIZI = 29;
    public const int LENGGONG = 5;
    public const int SHANGSHUFANG = 6;
    public const int SHANGSHUFANG_YINER = 23;
    public const int XUANXIUPANEL = 7;
    public const int MAIDPEIYANGPANEL = 8;
    public const int JIAOCHANG = 9;
    public const int LIANMENG = 10;
    public const int LIANMENG_HIHGT = 34;
    public const int LINGYANGE = 11;
    public const int YANGXINDIAN = 12;
    public const int CHUXIUGONG = 13;
    public const int JIAOTAIDIAN = 14;
    public const int TAIHEDIAN = 15;
    public const int YUHUAYUAN = 16;
    public const int JIANGSHIFUBEN = 17;
    public const int HUODONG = 18;
    public const int JINLUANDIAN = 19;
    public const int YOULIJIANGSAN = 20;
    public const int ZHENBAOGE = 21;
    public const int HOUGONGSHILI = 22;
    public const int GUOLI_TOTALVALUE = 24;
    public const int GUOLI_MEIREN = 25;
    public const int GUOLI_COMBAT = 26;
    public const int WAIWUFU = 27;
    public const int XIANSHILIBAO = 28;
    public const int HANLINGYUAN = 29;
    public const int LONGFENGDIAN = 30;
    public const int XIUJIANPANEL = 31;
    public const int ZHENGFUSHIJIE = 32;
    public const int QIFU = 33;
    public const int JIANGSHIFUBEN_JIFEN = 34;
    public const int JIANGSHIFUBEN_JISHA = 35;
    public const int JIANGSHIFUBEN_MINGCHEN = 36;
    public const int YANGXINDIAN_MINGXING = 37;
    public const int YANGXINDIAN_RENQI = 38;
}
