/// <summary>
/// Aptitude kind for DaChenInfo.GetTotalZiZhiValue.
/// </summary>
public enum ZizhiType
{
    BUS = 1,
    AGR = 2,
    POL = 3,
    MOL = 4,
}
