/// <summary>
/// Fixed limits for name length, player level, card counts, energy, star level, money, rice and
/// other counters, kept as compile-time constants so every use shares one value.
/// </summary>
public class GAMEVALUE
{
    public const int MAX_PLAYE_NAME_LENTH = 12;
    public const int MAX_PLAYER_LEVEL = 200;
    public const int MAX_ACTIVE_CARD_NUM = 5;
    public const int MAX_CARD_BAG_NUM = 200;
    public const int MAX_ENRGY = 200;
    public const int MAX_STAR_LEVEL = 5;
    public const int MAX_MONEY = 120000;
    public const int MAX_RICE = 120000;
    public const int MAX_HUOLI_NUM = 5;
    public const int MAX_LEVY_NUM = 5;

    public const int MAX_FEIWEI_VALUE = 9;//妃位最大 3个
    public const int MAX_JUEWEI_VALUE = 7;//嫔位最大 3个
    public const int MAX_GUANWEI_VALUE = 8;//宫位最大 3个
}
