public delegate void NetworkFunction(string mStr);

public enum Opertion_Type
{
    None,
    Levy_Tax,
    Levy_Rice,
    Levy_Solider,
    Levy_Accelerate,
    Levy_All
};

/// <summary>
/// Being a struct, each copy is independent; editing a copy leaves the stored one unchanged.
/// </summary>
public struct ShiJie//记录游历信息
{
    public int dcID;//大臣ID
    public int num1;//数量1
    public int num2;//数量2
    public bool isLeave;
    public int type;//1.粮食 2.盐 3.猪肉 4.茶叶 5.马匹 6.武器 7.行军锦囊 8.兵锦囊 9.金钱
    public int health;//累计健康
    public int happy;//累计快乐
    public string zhuren;//记录主人

    public DaChenInfo sj;
}
