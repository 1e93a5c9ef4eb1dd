public enum CardQuality
{
    /// <summary>
    /// None is zero, the default for unassigned fields; qualities use 1 to 5.
    /// </summary>
    None = 0,
    //白卡
    White =1,
    //绿色
    Green =2,
    //蓝色
    Blue =3,
    //紫色
    Purple =4, 
    //金色
    Golden =5 
}
