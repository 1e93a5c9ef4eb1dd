/// <summary>
/// Values of UIManager.PlatformID.
/// </summary>
public enum Platform
{
    XIAOMI = 1,
}
