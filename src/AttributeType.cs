/// <summary>
/// What a memorial changes; the server's type uses 1 for money and 2 for rice, as the levy and
/// YouLi rewards do. Any other value is shown as soldiers.
/// </summary>
public enum AttributeType
{
    AT_MONEY = 1,
    AT_RICE = 2,
}
