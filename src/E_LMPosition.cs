/// <summary>
/// Member rank in an alliance; 1 is the leader.
/// </summary>
public enum E_LMPosition
{
    LMP_MENGZHU = 1,
}
