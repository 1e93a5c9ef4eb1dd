/// <summary>
/// The click argument of AskUnLockInfo: 0 only asks the unlock state, 1 is a player's click and
/// lets dealPosition open the panel.
/// </summary>
public enum AskUnlockTypeEnum
{
    unlock_info = 0,
    unlock = 1,
}
