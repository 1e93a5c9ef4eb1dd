/// <summary>
/// A skill record. The constructor marks every field as unset: -1 for numbers and empty for
/// strings.
/// </summary>
public class skill
{
    public int id;//技能编号
    public float value;//加成效果   百分比
    public string name;//技能名称
    public string effect;//效果附加

    /// <summary>
    /// value starts at -1, so a negative value means no bonus was loaded.
    /// </summary>
    public skill()
    {
        id = -1;
        name = string.Empty;
        effect = string.Empty;
        value = -1;
    }
}
