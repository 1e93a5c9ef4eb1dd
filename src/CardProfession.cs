public enum CardProfession
{
    /// <summary>
    /// None is zero, the default for unassigned fields; positions use 1 to 5.
    /// </summary>
    None =0,
    //控卫
    PG = 1,
    //得分后卫
    SG= 2,
    //小前锋
    SF=3,
    //大前锋
    PF = 4, 
    //中锋
    C=5 
}
