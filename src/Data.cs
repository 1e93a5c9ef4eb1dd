/*
 * Plain data holders for cards, levels, boss teams, players, national stats, achievements, skills
 * and icons, many of which start numeric fields at -1 and strings or lists empty so an unfilled
 * record can be told apart. GameCard wraps a CardAbility, derives a score from its ten ability
 * stats, and passes that ability's star level, quality and level to the GameData singleton for
 * price, experience, salary and fuse-cost lookups. LevelData and Achievement keep compound IDs as
 * delimited strings and split and parse one part on each call, and LevelData also builds such IDs
 * from their numbers.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Three ints, each -1 when built without arguments.
/// </summary>
public class ThreeData
{
    public int m_First = -1;
    public int m_Second = -1;
    public int m_third = -1;

    public ThreeData()
    {
        m_First = -1;
        m_Second = -1;
        m_third = -1;
    }
    public ThreeData(int a, int b, int c)
    {
        m_First = a;
        m_Second = b;
        m_third = c;
    }
}

/// <summary>
/// Two ints, each -1 when built without arguments.
/// </summary>
public class PairData
{
    public int m_First = -1;
    public int m_Second = -1;

    public PairData()
    {
        m_First = -1;
        m_Second = -1;
    }

    public PairData(int a, int b)
    {
        m_First = a;
        m_Second = b;
    }
}

/// <summary>
/// m_ID starts at -1 and m_CardBaseInfo is created in the constructor, so the getters below have an
/// ability to read from the start.
/// </summary>
public class GameCard
{
    public int m_ID;
    public CardAbility m_CardBaseInfo;

    public GameCard()
    {
        m_ID = -1;
        m_CardBaseInfo = new CardAbility();
    }

    /// <summary>
    /// Averages the ten ability stats, m_Speed through m_Dunk.
    /// </summary>
    public int GetCardScore()
    {
        int score = m_CardBaseInfo.m_Speed;
        score += m_CardBaseInfo.m_Jump;
        score += m_CardBaseInfo.m_Pass;
        score += m_CardBaseInfo.m_Dribble;
        score += m_CardBaseInfo.m_Backboard;
        score += m_CardBaseInfo.m_Block;
        score += m_CardBaseInfo.m_Steal;
        score += m_CardBaseInfo.m_ThreePointShot;
        score += m_CardBaseInfo.m_MiddleShot;
        score += m_CardBaseInfo.m_Dunk;
        // Integer division truncates toward zero: a sum of 559 gives 55, and an unfilled ability
        // with ten -1 stats sums to -10 and gives -1.
        return score / 10;
    }

    /// <summary>
    /// This and the four getters after it pass the same three keys to a GameData lookup, casting
    /// the quality enum to its int value; the stored m_Salary and m_SellingPrice of CardAbility are
    /// not read by any of them.
    /// </summary>
    public int GetSellPrice()
    {
        return GameData.GetInstance().GetCardSellPrice(m_CardBaseInfo.m_StarLev, (int)m_CardBaseInfo.m_CardQuality, m_CardBaseInfo.m_Level);
    }

    public int GetUpLevelExp()
    {
        return GameData.GetInstance().GetCardUpLevelExp(m_CardBaseInfo.m_StarLev, (int)m_CardBaseInfo.m_CardQuality, m_CardBaseInfo.m_Level);
    }

    public int GetFuseExp()
    {
        return GameData.GetInstance().GetCardFuseExp(m_CardBaseInfo.m_StarLev, (int)m_CardBaseInfo.m_CardQuality, m_CardBaseInfo.m_Level);
    }

    public int GetSalary()
    {
        return GameData.GetInstance().GetCardSalary(m_CardBaseInfo.m_StarLev, (int)m_CardBaseInfo.m_CardQuality, m_CardBaseInfo.m_Level);
    }

    public int GetFuseNeedMoney()
    {
        return GameData.GetInstance().GetCardFuseNeedMoney(m_CardBaseInfo.m_StarLev, (int)m_CardBaseInfo.m_CardQuality, m_CardBaseInfo.m_Level);
    }
}

/// <summary>
/// Base attributes of a card; the ten stats from m_Speed to m_Dunk are the terms GetCardScore sums.
/// </summary>
public class CardAbility
{
    public int m_CardID = -1;
    public string m_Name = string.Empty;
    public float m_Height = 0;
    public float m_Weight = 0;
    public int m_StarLev = -1;
    public CardQuality m_CardQuality = CardQuality.None;
    public int m_Level = -1;
    public CardProfession m_Profession = CardProfession.None;
    public CardType m_CardType = CardType.None;
    public int m_BindingType = -1;
    public int m_PicID;
    public int m_Exp = -1;
    public int m_Salary = -1;
    public int m_SellingPrice = -1;
    public int m_Speed = -1;
    public int m_Jump = -1;
    public int m_Pass = -1;
    public int m_Dribble = -1;
    public int m_Backboard = -1;
    public int m_Block = -1;
    public int m_Steal = -1;
    public int m_ThreePointShot = -1;
    public int m_MiddleShot = -1;
    public int m_Dunk = -1;


    /// <summary>
    /// Repeats the field defaults, except that height and weight end at -1 instead of the 0 their
    /// initialisers give; m_PicID is not set and stays 0.
    /// </summary>
    public CardAbility()
    {
        m_CardID = -1;
        m_Name = string.Empty;
        m_Height = -1;
        m_Weight = -1;
        m_CardQuality = CardQuality.None;
        m_StarLev = -1;
        m_Level = -1;
        m_Profession = CardProfession.None;
        m_CardType = CardType.None;
        m_BindingType = -1;
        m_Exp = -1;
        m_Salary = -1;
        m_SellingPrice = -1;
        m_Speed = -1;
        m_Jump = -1;
        m_Pass = -1;
        m_Dribble = -1;
        m_Backboard = -1;
        m_Block = -1;
        m_Steal = -1;
        m_ThreePointShot = -1;
        m_MiddleShot = -1;
        m_Dunk = -1;
    }
}

/// <summary>
/// Groups a quality, star level and level with experience, sell price, salary and fuse-money
/// values; every field starts at -1.
/// </summary>
public class CardAdvancedData
{
    public int m_Quality = -1;
    public int m_StarLev = -1;
    public int m_Level = -1;
    public int m_UpLevExp = -1;
    public int m_FuseExp = -1;
    public int m_SellPrice = -1;
    public int m_Salary = -1;
    public int m_FuseMoney = -1;

    public CardAdvancedData()
    {
        m_Quality = -1;
        m_StarLev = -1;
        m_Level = -1;
        m_UpLevExp = -1;
        m_FuseExp = -1;
        m_SellPrice = -1;
        m_Salary = -1;
        m_FuseMoney = -1;
    }
}

/// <summary>
/// Has no constructor, so every int starts at 0 and m_Profession at the enum's zero value.
/// </summary>
public class CardEvolutionData
{
    public int m_Quality;
    public int m_StarLev;
    public CardProfession m_Profession;

    public int m_Speed;
    public int m_Jump;
    public int m_Pass;
    public int m_Dribble;
    public int m_Backboard;
    public int m_Block;
    public int m_Steal;
    public int m_ThreePointShot;
    public int m_MiddleShot;
    public int m_Dunk;
}

/// <summary>
/// m_LevelId is a four-part string of country, city, grid and level numbers joined by '-'; the
/// lists start empty rather than null.
/// </summary>
public class LevelData
{
    public string m_LevelId;
    public string m_LevelName;
    public List<string> m_UnlockRequest;
    public int m_AwardExp;
    public int m_MinAwardMoney;
    public int m_MaxAwardMonry;
    public int m_NeedEnergy;
    public int m_AwardComplateValue;
    public int m_BossTeamID;
    public int m_BossTeamLevel;
    public int m_CardAwardProbability;
    public List<int> m_AwardCards;
    public List<int> m_ShortGameDataId;
    public List<int> m_MapComplateAward;

    public LevelData()
    {
        m_LevelId = string.Empty;
        m_LevelName = string.Empty;
        m_UnlockRequest = new List<string>();
        m_AwardExp = -1;
        m_MinAwardMoney = -1;
        m_MaxAwardMonry = -1;
        m_NeedEnergy = -1;
        m_AwardComplateValue = -1;
        m_BossTeamID = -1;
        m_BossTeamLevel = -1;
        m_CardAwardProbability = -1;
        m_AwardCards = new List<int>();
        m_ShortGameDataId = new List<int>();
        m_MapComplateAward = new List<int>();
    }

    /// <summary>
    /// Each getter splits m_LevelId on '-' on every call and parses one part; a missing part throws
    /// IndexOutOfRangeException and a non-numeric part throws FormatException.
    /// </summary>
    public int GetLevelCountyId()
    {
        string[] Data = m_LevelId.Split(new char[1] { '-' });
        return int.Parse(Data[0]);
    }

    public int GetLevelCityId()
    {
        string[] Data = m_LevelId.Split(new char[1] { '-' });
        return int.Parse(Data[1]);
    }

    /// <summary>
    /// The third part: "1-2-3-4" gives 3.
    /// </summary>
    public int GetLevelLevelGirdId()
    {
        string[] Data = m_LevelId.Split(new char[1] { '-' });
        return int.Parse(Data[2]);
    }

    public int GetLevelLevelId()
    {
        string[] Data = m_LevelId.Split(new char[1] { '-' });
        return int.Parse(Data[3]);
    }

    /// <summary>
    /// Joins the four numbers with '-': (1, 2, 3, 4) gives "1-2-3-4". The numbers must be
    /// non-negative to be read back, since -1 gives "-1-2-3-4", which splits into an empty first
    /// part and shifts the rest.
    /// </summary>
    public static string CreateIntactLevelID(int CountryID, int CityID, int LevelGridID, int LevelId)
    {
        string str = string.Empty;
        str += CountryID.ToString();
        str += "-";
        str += CityID.ToString();
        str += "-";
        str += LevelGridID.ToString();
        str += "-";
        str += LevelId.ToString();
        return str;
    }

    /// <summary>
    /// Static counterparts of the getters above that read any passed ID instead of m_LevelId, with
    /// the same split and parse rules.
    /// </summary>
    public static int GetCountryIDFormIntactID(string mIntactID)
    {
        string[] Data = mIntactID.Split(new char[1] { '-' });
        return int.Parse(Data[0]);
    }

    public static int GetCityIDFormIntactID(string mIntactID)
    {
        string[] Data = mIntactID.Split(new char[1] { '-' });
        return int.Parse(Data[1]);
    }

    public static int GetLevelGirdIDFormIntactID(string mIntactID)
    {
        string[] Data = mIntactID.Split(new char[1] { '-' });
        return int.Parse(Data[2]);
    }

    public static int GetLevelIDFormIntactID(string mIntactID)
    {
        string[] Data = mIntactID.Split(new char[1] { '-' });
        return int.Parse(Data[3]);
    }
}

/// <summary>
/// Holds five team slots, each -1 until assigned, along with an id of -1.
/// </summary>
public class BossTeamData
{
    public int m_ID;
    public int[] m_Team;

    public BossTeamData()
    {
        m_ID = -1;
        m_Team = new int[5];
        for (int i = 0; i < m_Team.Length; i++)
        {
            m_Team[i] = -1;
        }
    }
}

/// <summary>
/// All fields, including the float m_MoveCycle, start at -1.
/// </summary>
public class ShortGameData
{
    public int m_ID;
    public int m_MaxSize;
    public int m_HitSize;
    public float m_MoveCycle;
    public int m_FaildTime;

    public ShortGameData()
    {
        m_ID = -1;
        m_MaxSize = -1;
        m_HitSize = -1;
        m_MoveCycle = -1f;
        m_FaildTime = -1;
    }
}

/// <summary>
/// Values tied to one m_UserLevel; all start at -1.
/// </summary>
public class UserData
{
    public int m_UserLevel;
    public int m_MaxEnergy;
    public int m_SalaryCap;
    public int m_UpNeedExp;
    public int m_TalentPoint;

    public UserData()
    {
        m_UserLevel = -1;
        m_MaxEnergy = -1;
        m_SalaryCap = -1;
        m_UpNeedExp = -1;
        m_TalentPoint = -1;
    }
}

/// <summary>
/// Starts with id and time at -1 and both strings empty.
/// </summary>
public class ShenjiData
{
    public int m_ID;
    public string m_ShenjiName;
    public string m_ShenjiInfo;//神迹效果
    public int m_ShenjiTime;//发动时间

    public ShenjiData()
    {
        m_ID = -1;
        m_ShenjiName = string.Empty;
        m_ShenjiInfo = string.Empty;
        m_ShenjiTime = -1;
    }
}

/// <summary>
/// The counters start at 0, not -1, so a new instance reads as zero totals; the large values use
/// long.
/// </summary>
public class NationalAttribute
{
    public long m_money;
    public long m_rice;
    public long m_solider;
    public long m_business;
    public long m_agriculture;
    public long m_military;
    public long m_politics;
    public long m_hougongNum;//后宫实力
    public long m_bus_base_income;//商业地基产值
    public long m_agr_base_income;//农业地基产值
    public long m_combat_base;//综合影响力
    public long m_pol_base_income;//政治地基产值
    public long m_combatAbility;//国力:综合指标，战力，界面显示
    public int m_combatWinCount;//综合力胜利次数
    public int m_levyMoneyCount;
    public int m_levyRiceCount;
    public int m_levySoliderCount;

    public long m_bus_jc;//来自拜访的商 加成
    public long m_agr_jc;//来自拜访的农 加成
    public long m_pol_jc;//来自拜访的政 加成
    public long m_mol_jc;//来自拜访的军 加成

    public NationalAttribute()
    {
        m_money = 0;
        m_rice = 0;
        m_solider = 0;
        m_business = 0;
        m_agriculture = 0;
        m_military = 0;
        m_politics = 0;
        m_hougongNum = 0;
        m_bus_base_income = 0;
        m_agr_base_income = 0;
        m_combat_base = 0;
        m_pol_base_income = 0;
        m_combatAbility = 0;
        m_combatWinCount = 0;
        m_levyMoneyCount = 0;
        m_levyRiceCount = 0;
        m_levySoliderCount = 0;

        m_agr_jc = 0;
        m_bus_jc = 0;
        m_pol_jc = 0;
        m_mol_jc = 0;
    }

    /// <summary>
    /// Adds only business, agriculture, politics, military and m_hougongNum: 100 + 200 + 50 + 30 +
    /// 20 gives 400. Money, rice, soldiers, base incomes, the visit bonuses and m_combatAbility are
    /// left out.
    /// </summary>
    public long GetTotalValue()
    {
        return m_business + m_agriculture + m_politics + m_military + m_hougongNum;
    }
}

/// <summary>
/// Three ints, all starting at 0.
/// </summary>
public class Lmfb
{
    public int id;
    public int awardGx;
    public int bloods;

    public Lmfb()
    {
        id = 0;
        awardGx = 0;
        bloods = 0;
    }
}

/// <summary>
/// Times and item fields are kept as strings; nothing here parses them.
/// </summary>
public class HdLiBao
{
    public int id;
    public string lbName;
    public int price;
    public string startTime;
    public string endTime;
    public string itemId;
    public string itemNum;

    public HdLiBao()
    {
        id = 0;
        lbName = string.Empty;
        price = 0;
        startTime = string.Empty;
        endTime = string.Empty;

        itemId = string.Empty;
        itemNum = string.Empty;
    }
}

/// <summary>
/// The constructor leaves id null, so it must be assigned before GetMainId or GetChildId is called.
/// </summary>
public class Achievement
{
    public string id;
    public string m_name;
    public int m_jingdu;//基础进度条 0|1
    public int condition; //1/2/3...    
    public string m_PropAwardsNum;//道具绑定领取数量
    public string m_NotPropAwards;//非道具奖励
    public string m_PropAwards;//道具奖励
    public string detail;

    public Achievement()
    {
        condition = -1;
        m_jingdu = -1;
        m_name = string.Empty;
        m_PropAwards = string.Empty;
        m_PropAwardsNum = string.Empty;
        m_NotPropAwards = string.Empty;
        detail = string.Empty;
    }

    /// <summary>
    /// Splits on the long dash '—' (U+2014), not the '-' used by level IDs: "3—2" gives main 3 and
    /// child 2, while "3-2" is not split at all and int.Parse rejects it.
    /// </summary>
    public int GetMainId()
    {
        string[] Data = id.Split(new char[1] { '—' });
        return int.Parse(Data[0]);
    }
    public int GetChildId()
    {
        string[] Data = id.Split(new char[1] { '—' });
        return int.Parse(Data[1]);
    }
}

/// <summary>
/// The two limit lists start empty; the single ability limit fields start at -1.
/// </summary>
public class SkillData
{
    public int m_ID;
    public string m_SkillName;
    public List<int> m_ProfessionLimit;
    public int m_AblilityTypeLimit;
    public int m_AblilityLimit;
    public List<int> m_TypeLimit;
    public string m_SkillInfo;

    public SkillData()
    {
        m_ID = -1;
        m_SkillName = string.Empty;
        m_ProfessionLimit = new List<int>();
        m_AblilityTypeLimit = -1;
        m_AblilityLimit = -1;
        m_TypeLimit = new List<int>();
        m_SkillInfo = string.Empty;
    }
}

/// <summary>
/// Pairs a picture id with a Unity Vector2 position, which starts at (0, 0).
/// </summary>
public class CardIconData
{
    public int m_PicID;
    public Vector2 m_Pos;

    public CardIconData()
    {
        m_PicID = -1;
        m_Pos = new Vector2();
    }
}
