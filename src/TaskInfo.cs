/// <summary>
/// Describes a task by type, name, requirement and reward strings, all -1 or empty until filled;
/// TASKTYPE holds the integer task-type codes.
/// </summary>
public class TaskInfo
{
    public int id;
    public int type;
    public string name;
    public string require;
    public string reward;
    public string awardNum;
    public string notPropInfo;
    public string value;//有为1，无为0，例如0-1-1-0，和数据解析一样
    /// <summary>
    /// The default of -1 matches neither 1 nor 2.
    /// </summary>
    public int valueType;//1为“与”；2为“或”；

    public TaskInfo()
    {
        id = -1;
        type = -1;
        name = string.Empty;
        require = string.Empty;
        reward = string.Empty;
        value = string.Empty;
        valueType = -1;
        awardNum = string.Empty;
        notPropInfo = string.Empty;
    }
}

/// <summary>
/// The codes run from 1 to 19 with no gaps or repeats.
/// </summary>
public class TASKTYPE
{
    public const int LEVY = 1;
    public const int FANPAIZI = 2;
    public const int PIYUEZOUZHANG = 3;
    public const int XUNFANG = 4;
    public const int PEIYANGHUANGZI = 5;
    public const int SHEJIWENMING = 6;
    public const int UNLOCKWENMING = 7;

    public const int NAGONG = 8;
    public const int NASHA = 9;

    public const int LEVEYMONEY = 10;
    public const int LEVYSOLIDER = 11;

    public const int SHANGCI = 12;
    public const int QINGAN = 13;
    public const int TIQIN = 14;
    public const int LIANYIN = 15;
    public const int PEIYANGDACHEN = 16;
    public const int ZHAOMUDACHEN = 17;
    public const int XUNBAO = 18;

    public const int ZHENGFUSHIJIE = 19;
}
