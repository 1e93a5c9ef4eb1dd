/// <summary>
/// Building kinds of the building table (jzType). 1 is the harem buildings; the alliance miracles
/// use 2.
/// </summary>
public class JianZhuType
{
    public const int QINGKE = 1;
}
