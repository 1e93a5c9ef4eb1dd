/// <summary>
/// Exchange kind for AskExtractItem: 10 (POSITION.LIANMENG) is the normal exchange, 34
/// (POSITION.LIANMENG_HIHGT) the higher one, as doExtractItemResult tells them apart.
/// </summary>
public enum E_InstanceButton
{
    EB_NORMALDUIHUAN = 10,
    EB_HIGHTERDUIHUAN = 34,
}
