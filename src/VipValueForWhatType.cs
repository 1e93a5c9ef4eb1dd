/// <summary>
/// Type for GameMain.GetVipValue: 19 reads the first VIP perk field (stamina cap), 120 the fifth
/// (free luck changes).
/// </summary>
public enum VipValueForWhatType
{
    VV_Tili = 19,
    VV_XFZW = 120,
}
