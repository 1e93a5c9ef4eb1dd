/// <summary>
/// A row of id, money, gold and fujia, each -1 until filled.
/// </summary>
public class RechargeItem{
    public int id;
    public int money;
    public int gold;
    public int fujia;

    public RechargeItem()
    {
        id = -1;
        money = -1;
        gold = -1;
        fujia = -1;
    }
}
