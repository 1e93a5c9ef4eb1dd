public enum CardType
{
    /// <summary>
    /// None is zero, the default for unassigned fields; types use 1 to 4.
    /// </summary>
    None =0,
    //技巧型
    Skill=1,
    //力量型
    Power=2,
    //速度型
    Speed=3,
    //全能型
    AllRound=4,
}
