// 在这里存放所有的构造类
using System.Collections;
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// 构造一个玩家的类，在这里存放所有玩家的信息
/// </summary>
public class User
{
    /// <summary>
    /// Matched against the first comma field of each leaderboard row by GameMain.GetMyPaiMing and
    /// GetMyPangDanInfo.
    /// </summary>
    public string m_PlayerName;       //玩家名称
    /// <summary>
    /// GameMain.GetVipValue reads template row m_VipLevel - 1, so the constructor's -1 must be
    /// replaced by a level of at least 1 before that call.
    /// </summary>
    public int m_VipLevel;            //玩家VIP等级
    public int m_Gold;                //玩家拥有的元宝
    public int m_sex;                 //玩家性别
    public string m_ChouqianCount;    //玩家总抽签数
    public int m_SignCount;           // 签到次数
    public int m_shenjiID;            //玩家武侠ID
    public int m_liangkuLevel;        //粮仓等级
    public int m_yinkuLevel;          //银库等级
    public long m_tbCount;                 // 银两数量
    public int m_culturePoint;        // 文化点数
    public string m_kuojianInfo;
    public int m_tili;                //体力
    public int hzCount;
    public int m_jingli;              //精力
    public int m_curYunshi;           // 当前宫内运势
    public int m_zhenzaiNum;          //当前珍宝数量
    public int m_waijiaodian;         //外交点
    public int m_levelCount;          //玩家通过的副本数量
    public string m_jianzhuLevel;         //建筑等级
    public int m_fubenjifen;          //副本积分
    public int m_SalaryCap;           //每月上限
    public int m_playerId;            //玩家ID
    public int m_hgjifen;             //宫斗积分
    public string m_extractMaid;       //每日贡品完成信息
    public int m_jcJiFen;             //捡财积分
    public int m_liguanNum;           //里馆数量
    public int m_xuanxiuCount;        //玄修数量
    public int m_yhjifen;             //妖魂积分
    public int m_yhhyz;               //妖魂混元珠
    public int m_fyCount;             //妖魂复原次数
    public int m_yhPaiWei;            //妖魂排位
    public int m_shuaxiCount;         //刷新次数
    public ArrayList m_cultureLevelList;
    public ArrayList m_shenxianLevel;
    /// <summary>
    /// GameMain reads each slot's m_First as a card id, matches it against CardBag m_ID, and treats
    /// -1 as an empty slot.
    /// </summary>
    public PairData[] ActiveCard; // 创建一个自定义类型的数组 用来存储玩家星魂位的信息

    // 卡包列表
    public List<GameCard> CardBag;// 存放的是最终的数据

    //国力信息（皇帝）
    public NationalAttribute m_nationalPower;

    //妃子
    public List<FeiZi> m_feiziList;
    //皇子
    public List<HuangZi> m_huangziList;
    //大臣
    public List<DaChenInfo> m_dachenList;
    //奏章
    public List<zouzhang> m_zouzhangList;
    //珍宝数量
    public List<PairData> m_zhenbaoNumList;
    //道具数量
    public List<PairData> m_propNumList;

    /// <summary>
    /// Records of other players' children with their father's name. They are searched by the
    /// HuangZi id inside each entry, not by hzid.
    /// </summary>
    public List<HZMarryInfo> m_hzMarryInfoList;

    /// <summary>
    /// Numbers start at -1 and strings at empty, so -1 means the value is not loaded yet. The
    /// collections are created empty, so every lookup below returns its not-found value instead of
    /// failing on a null list.
    /// </summary>
    public User()
    {
        m_extractMaid = string.Empty;
        m_jianzhuLevel = string.Empty;
        m_kuojianInfo = string.Empty;
        m_PlayerName = string.Empty;
        m_VipLevel = -1;
        m_Gold = -1;
        hzCount = -1;
        m_sex = -1;
        m_ChouqianCount = string.Empty;
        m_SignCount = -1;
        m_liangkuLevel = -1;
        m_yinkuLevel = -1;
        m_tbCount = -1; // 银两
        m_culturePoint = -1;
        m_tili = -1;
        m_jingli = -1;
        m_curYunshi = -1;
        m_zhenzaiNum = -1;
        m_waijiaodian = -1;
        m_levelCount = -1;
        m_shuaxiCount = -1;
        m_hgjifen = -1;
        m_fubenjifen = -1;
        m_jcJiFen = -1;
        m_liguanNum = -1;
        m_xuanxiuCount = -1;
        m_playerId = -1;
        m_yhhyz = -1;
        m_yhjifen = -1;
        m_fyCount = -1;
        m_yhPaiWei = -1;
        m_SalaryCap = -1;
        // Exactly five card slots, each holding its own new PairData so that no two slots share an
        // object.
        ActiveCard = new PairData[5];
        for (int i = 0; i < 5; i++)
        {
            ActiveCard[i] = new PairData();
        }
        CardBag = new List<GameCard>();
        m_nationalPower = new NationalAttribute();

        m_feiziList = new List<FeiZi>();
        m_zouzhangList = new List<zouzhang>();
        m_huangziList = new List<HuangZi>();
        m_dachenList = new List<DaChenInfo>();
        m_zhenbaoNumList = new List<PairData>();
        m_cultureLevelList = new ArrayList();
        m_propNumList = new List<PairData>();
        m_shenxianLevel = new ArrayList();
        m_hzMarryInfoList = new List<HZMarryInfo>();
    }

    public int GetTotalZhenBaoNum()
    {
        // Adds m_Second over every treasure pair regardless of m_First, so all types are counted
        // together; returns 0 for an empty list.
        int num = 0;
        for (int i = 0; i < m_zhenbaoNumList.Count; i++)
        {
            num += m_zhenbaoNumList[i].m_Second;
        }
        return num;
    }

    public int GetNumOfProp(int id)
    {
        // Returns m_Second of the first pair whose m_First equals id. An absent prop gives 0, the
        // same result as holding none.
        int num = 0;
        for (int i = 0; i < m_propNumList.Count; i++)
        {
            if (id == m_propNumList[i].m_First)
            {
                num = m_propNumList[i].m_Second;
                break;
            }
        }
        return num;
    }

    // 获取皇子
    public HuangZi GetMyHuangZi(int id)
    {
        // Returns the first child in m_huangziList with this id, or null.
        HuangZi mInfo = null;
        for (int i = 0; i < m_huangziList.Count; i++)
        {
            if (id == m_huangziList[i].id)
            {
                mInfo = m_huangziList[i];
                break;
            }
        }
        return mInfo;
    }

    public HuangZi GetPlayerHuangZi(int id)
    {
        // Searches the marriage records rather than m_huangziList. HZMarryInfo's constructor
        // creates temp, and entries must keep it non-null for this comparison.
        HuangZi mInfo = null;
        for (int i = 0; i < m_hzMarryInfoList.Count; i++)
        {
            if (id == m_hzMarryInfoList[i].temp.id)
            {
                mInfo = m_hzMarryInfoList[i].temp;
                break;
            }
        }
        return mInfo;
    }

    public string GetPlayerNameforHZ(int id)
    {
        // Uses the same match as GetPlayerHuangZi and returns that record's fatherName, or an
        // empty string when no record matches.
        string mName = string.Empty;
        for (int i = 0; i < m_hzMarryInfoList.Count; i++)
        {
            if (id == m_hzMarryInfoList[i].temp.id)
            {
                mName = m_hzMarryInfoList[i].fatherName;
                break;
            }
        }
        return mName;
    }

    public List<HuangZi>  GetCanMarryHuangzi(HuangZi temp)
    {
        // A candidate must be unmarried, of the other sex and share temp's zhiziId.
        List<HuangZi> mHZList = new List<HuangZi>();
        for (int i = 0; i < m_huangziList.Count; i++)
        {
            if (m_huangziList[i].isMarry == false && m_huangziList[i].sex != temp.sex && m_huangziList[i].zhiziId == temp.zhiziId)
            {
                // Title ranks must differ by exactly 7 in either direction: for temp.juewei 9, a
                // candidate needs 2 or 16. The sex test means temp itself never qualifies.
                if (m_huangziList[i].juewei == temp.juewei - 7 || m_huangziList[i].juewei - 7 == temp.juewei)
                {
                    mHZList.Add(m_huangziList[i]);
                }
            }
        }
        return mHZList;
    }

    // 获取皇子
    public List<HuangZi> GetHuangziForType(bool isChenNian)
    {
        List<HuangZi> mTemp = new List<HuangZi>();
        for (int i = 0; i < m_huangziList.Count; i++)
        {  
            // The level cap for this child's zhiziId comes from GameData and is fetched once for
            // each child.
            int mMaxLevel = GameData.GetInstance().GetZiZhiLimitLevel(m_huangziList[i].zhiziId);
            
            // With isChenNian false, a child qualifies at or under the cap and only with juewei 0.
            // With true, any child over the cap qualifies whatever its juewei. With a cap of 50,
            // level 50 with juewei 0 falls in the first group and level 51 in the second.
            if (isChenNian == false)
            {
                if (m_huangziList[i].level <= mMaxLevel && m_huangziList[i].juewei == 0)
                {
                    mTemp.Add(m_huangziList[i]);
                }
            }
            else if (m_huangziList[i].level > mMaxLevel)
            {
                mTemp.Add(m_huangziList[i]);
            }
        }
        return mTemp;
    }


    // 获取妃子
    public FeiZi GetMyFeiZi(int id)
    {
        // Linear search by id; returns the first match, or null when absent.
        FeiZi mFeiZiInfo = null;
        for (int i = 0; i < m_feiziList.Count; i++)
        {
            if (id == m_feiziList[i].id)
            {
                mFeiZiInfo = m_feiziList[i];
                break;
            }
        }
        return mFeiZiInfo;
    }

    // 获取妃子
    public FeiZi GetMyFeiZiForTag(int tagID)
    {
        // FeiZi's constructor leaves TagID at 0, so a tagID of 0 also matches consorts whose TagID
        // was never set.
        FeiZi mFeiZiInfo = null;
        for (int i = 0; i < m_feiziList.Count; i++)
        {
            if (tagID == m_feiziList[i].TagID)
            {
                mFeiZiInfo = m_feiziList[i];
                break;
            }
        }
        return mFeiZiInfo;
    }

    public FeiZi GetMyFeiZiForHead(string tagID)
    {
        // headId is a string and == compares string contents, so an equal value built elsewhere
        // still matches.
        FeiZi mFeiZiInfo = null;
        for (int i = 0; i < m_feiziList.Count; i++)
        {
            if (tagID == m_feiziList[i].headId)
            {
                mFeiZiInfo = m_feiziList[i];
                break;
            }
        }
        return mFeiZiInfo;
    }

    public DaChenInfo GetMyChenZi(int id)
    {
        // Returns the first minister whose dachenid equals id, or null. GameMain.GetTaskJinDu
        // relies on that null to report progress 0.
        DaChenInfo info = null;
        for (int i = 0; i < m_dachenList.Count; i++)
        {
            if (id == m_dachenList[i].dachenid)
            {
                info = m_dachenList[i];
                break;
            }
        }
        return info;
    }

    /// <summary>
    /// Returns num distinct consort ids by retrying random picks, or fewer when the list holds
    /// fewer distinct consorts.
    /// </summary>
    public ArrayList GetFeiZiForRandom(int num)
    {
        ArrayList mIdList = new ArrayList();
        // Caps how many ids can be collected, so the loop ends even when num exceeds the number of
        // distinct consorts. With an empty list the cap is 0 and the loop never runs.
        int distinctCount = m_feiziList.Select(f => f.id).Distinct().Count();
        while (num > 0 && mIdList.Count < distinctCount)
        {
            bool tag = true;
            // Random.Range with int arguments excludes the upper bound, so every list position can
            // be picked. Consorts that share an id count as one: a repeated pick is rejected and
            // the loop retries.
            int index = UnityEngine.Random.Range(0, m_feiziList.Count);
            for (int i = 0; i < mIdList.Count; i++)
            {
                if (m_feiziList[index].id == (int)mIdList[i])
                {
                    tag = false;
                    break;
                }
            }
            if (tag)
            {
                mIdList.Add(m_feiziList[index].id);
                // num only drops when a new id is added, so each pass either adds one id or
                // retries.
                num -= 1;
            }
        }
        return mIdList;
    }

    /// <summary>
    /// Retries until a random minister with isMingJiang false is hit; returns null if there is
    /// no such minister.
    /// </summary>
    public DaChenInfo GetDaChenForRandom()
    {
        DaChenInfo mTemp = null;
        // The Exists check keeps the loop from running forever when every minister is a general or
        // the list is empty. With k eligible ministers out of n, each pass succeeds with chance
        // k/n.
        while (mTemp == null && m_dachenList.Exists(d => d.isMingJiang == false))
        {
            int index = UnityEngine.Random.Range(0, m_dachenList.Count);
            if (m_dachenList[index].isMingJiang == false)
            {
                mTemp = m_dachenList[index];
                break;
            }
        }
        return mTemp; 
    }

    //拣财
    public DaChenInfo GetDaChenAllForRandom()
    {
        DaChenInfo mTemp = null;
        // Picks uniformly among all ministers, generals included. The list must not be empty,
        // because index 0 of an empty list throws.
        int index = UnityEngine.Random.Range(0, m_dachenList.Count);
        mTemp = m_dachenList[index];
        return mTemp;
    }

    public List<DaChenInfo> GetDaChenForType()
    {
        List<DaChenInfo> mTemp = new List<DaChenInfo>();
        for (int i = 0; i < m_dachenList.Count; i++)
        {
            // Keeps only non-general ministers at level 65 or higher.
            if (m_dachenList[i].isMingJiang == false)
            { 
                DaChen mInfo = GameData.GetInstance().GetDaChenInfo(false, m_dachenList[i].dachenid);
                if (m_dachenList[i].level >= 65)
                {
                    bool tag = true;
                    // The duplicate check compares references, so the same DaChenInfo object is
                    // added once while two separate objects with equal dachenid are both kept.
                    for(int j = 0; j < mTemp.Count; j++)
                    {
                        if(mTemp[j] == m_dachenList[i])
                        {
                            tag = false;
                            break;
                        }
                    }
                    if(tag)
                    {
                        mTemp.Add(m_dachenList[i]);
                    }
                }
            }
        }
        return mTemp;
    }

    //明臣
    public List<DaChenInfo> GetDaChenForMingChen()
    {
        List<DaChenInfo> mTemp = new List<DaChenInfo>();
        for (int i = 0; i < m_dachenList.Count; i++)
        {
            // Returns every minister whose isMingJiang is false, in list order;
            // GetDaChenForMingJiang below returns the complementary set.
            if (m_dachenList[i].isMingJiang == false)
            {
                
                mTemp.Add(m_dachenList[i]);
            }
        }
        return mTemp;
    }

    //明将
    public List<DaChenInfo> GetDaChenForMingJiang()
    {
        List<DaChenInfo> mTemp = new List<DaChenInfo>();
        for (int i = 0; i < m_dachenList.Count; i++)
        {
            if (m_dachenList[i].isMingJiang)
            {

                mTemp.Add(m_dachenList[i]);
            }
        }
        return mTemp;
    }
}

/// <summary>
/// Plain record whose fields all default to 0, unlike the -1 defaults used by most records in this
/// file.
/// </summary>
public class GongDouInfo
{
    public int type;
    public int eventId;
    public int fzOne;
    public int fzTwo;
    public int maidType;

    public GongDouInfo()
    {
        type = 0;
        eventId = 0;
        fzOne = 0;
        fzTwo = 0;
        maidType = 0;
    }
}

/// <summary>
/// Holds a consumeType/consumeValue pair, an sxType/sxValue pair and a level; all fields default to
/// 0.
/// </summary>
public class LSSX
{
    public int id;
    public int consumeType;
    public int consumeValue;
    public int sxType;
    public int sxValue;
    public int level;

    public LSSX()
    {
        id = 0;
        consumeType = 0;
        consumeValue = 0;
        sxType = 0;
        sxValue = 0;
        level = 0;
    }
}

/// <summary>
/// The per-player values are stored as long and default to 0; name and levelInfo default to empty
/// strings.
/// </summary>
public class PlayerAttribute
{
    public string name;
    public long npValue;
    public int playerId;
    public long busValue;
    public long agrValue;
    public long polValue;
    public long molValue;
    public long slValue;
    public long qmdValue;
    public long zhangong;
    public string levelInfo;

    public PlayerAttribute()
    {
        levelInfo = string.Empty;
        name = string.Empty;
        npValue = 0;
        playerId = 0;
        busValue = 0;
        agrValue = 0;
        polValue = 0;
        molValue = 0;
        slValue = 0;
        qmdValue = 0;
        zhangong = 0;
    }
}

public class CheatInfo
{
    public string name;
    public string content;

    public CheatInfo()
    {
        name = string.Empty;
        content = string.Empty;
    }
}

/// <summary>
/// sysID defaults to -1 and the three material fields default to empty strings.
/// </summary>
public class Systhesis
{
    public int sysID;
    public string marterial1;
    public string marterial2;
    public string marterial3;

    public Systhesis()
    {
        sysID = -1;
        marterial1 = string.Empty;
        marterial2 = string.Empty;
        marterial3 = string.Empty;
    }
}

public class YanHui
{
    public int playerId;
    public int feiziID;
    public string feiziName;
    public int feiziHeadID;
    public int type;
    public int weizi;
    public string name;
    public int lastFyCount;
    public int lastFyJf;
    public int curFyJf;
    /// <summary>
    /// Sets only some fields; lastFyCount, lastFyJf and curFyJf keep the default 0.
    /// </summary>
    public YanHui()
    {
        playerId = -1;
        feiziID = -1;
        type = -1;
        weizi = -1;
        name = string.Empty;
        feiziHeadID = -1;
        feiziName = string.Empty;
    }
}

public class QianWen
{
    public int id;
    public int type;
    public int level;
    public string qianwen;
    public QianWen()
    {
        id = -1;
        type = -1;
        level = -1;
        qianwen = string.Empty;
    }
}

public class QdAward
{
    public int id;
    public string itemID;
    public string itemNum;
    public int type;
    public QdAward()
    {
        id = 0;
        itemID = string.Empty;
        itemNum = string.Empty;
        type = 0;
    }
}

//货物
public class Goods
{
    public int id;
    public int type;
    public string propId;
    public string propNum;
    public string authority;
    public int limitNum;
    public int curPrice;
    public int prePrice;
    /// <summary>
    /// Ids, the limit and both prices default to -1; propId, propNum and authority are text and
    /// default to empty.
    /// </summary>
    public Goods()
    {
        id = -1;
        type = -1;
        propId = string.Empty;
        propNum = string.Empty;
        authority = string.Empty;
        limitNum = -1;
        curPrice = -1;
        prePrice = -1;
    }
}

public class MaidInfo
{
    public int id;     //id
    public int zizhi;  //资质
    public int ability; //能力

    public MaidInfo()
    {
        id = -1;
        zizhi = -1;
        ability = -1;
    }
}

public class JianZhu
{
    public int ID;
    public string name;
    public int baseConsume;
    /// <summary>
    /// A float that defaults to -1, like the integer fields.
    /// </summary>
    public float value;
    public string effect;
    public int jzType;
    public JianZhu()
    {
        ID = -1;
        name = string.Empty;
        baseConsume = -1;
        value = -1;
        effect = string.Empty;
        jzType = -1;
    }
}

public class GuoKuData
{
    public int type; // 1 代表粮仓 2 代表银库 
    public int level; // 各自的等级
    /// <summary>
    /// Read by GameMain.GetLimit, while toUp_money is read by GetGuoKuConsumeToUp; both lookups
    /// match on level only.
    /// </summary>
    public int limit;
    public int toUp_money;

    public GuoKuData()
    {
        type = -1;
        level = -1;
        limit = -1;
        toUp_money = -1;
    }
}

public class zouzhang
{
    public int id;
    public int icon_id;
    public string content;
    public int state; // 0 可以处理 1 已经处理
    // 玩家处理方式 type 0 表示 同意 否则其他代表 拒绝
    public int type;
    public int value;
    public zouzhang()
    {
        id = -1;
        icon_id = -1;
        content = string.Empty;
        state = -1;
        type = -1;
        value = -1;
    }
}

public class FeiZi
{
    public int id;
    /// <summary>
    /// Not set in the constructor, so it stays 0 until assigned; User.GetMyFeiZiForTag matches on
    /// it.
    /// </summary>
    public int TagID;
    public int qinmidu;
    /// <summary>
    /// A string id that User.GetMyFeiZiForHead matches on.
    /// </summary>
    public string headId;
    public int meili;
    public int ability;
    public int power;
    public int feiwei;
    public int maid_1_Num;
    public int maid_2_Num;
    public int maid_3_Num;
    public string name;
    public int state;
    public int liyizhi;
    public int studyCount;
    public string headState;

    public FeiZi()
    {
        id = -1;
        qinmidu = -1;
        headId = string.Empty;
        meili = -1;
        ability = -1;
        power = -1;
        feiwei = -1;
        maid_1_Num = -1;
        maid_2_Num = -1;
        maid_3_Num = -1;
        name = string.Empty;
        state = -1;
        liyizhi = -1;
        studyCount = -1;
        headState = string.Empty;
    }

    public int GetMaidTotalNum()
    {
        // Sum of the three maid counts; a newly constructed FeiZi, with each count at -1, gives
        // -3.
        return maid_1_Num + maid_2_Num + maid_3_Num;
    }

    public int GetAbility()
    {
        // Weights the maid tiers at 10, 25 and 60: counts of 2, 1 and 1 give 20 + 25 + 60 = 105.
        // Fresh -1 counts give -95.
        return maid_1_Num * 10 + maid_2_Num * 25 + maid_3_Num * 60;
    }
}

//妃子技能
public class FeiZiAbility
{
    public int headId;
    public string detail;
    public int skill1;
    public int skill2;
    public int skill3;
    public int skill4;
    public string unlockValue;

    public string name;
    public FeiZiAbility()
    {
        headId = -1;
        detail = string.Empty;
        skill1 = -1;
        skill2 = -1;
        skill3 = -1;
        skill4 = -1;
        unlockValue = string.Empty;
        name = string.Empty;
    }
}


//妃子宠幸任务
public class FeiZiTask
{
    public int id;
    public string detail;
    public int reward;

    public FeiZiTask()
    {
        id = -1;
        detail = string.Empty;
        reward = -1;
    }
}

//身份数据
public class Status
{
    public int id;
    public int type;
    public int statusId; // 身份ID
    public string statusName;
    public int condition;
    public int reward1;
    public int reward2;
    public int limit;

    public Status()
    {
        id = -1; 
        type = -1;
        statusId = -1; 
        statusName = string.Empty;
        condition = -1;
        reward1 = -1;
        reward2 = -1; 
        limit = -1;
    }
}

//皇子
public class HuangZi
{
    public int id;
    public int head_id;
    public int level;  // 皇子的等级
    public int sex;  // 皇子的性别
    public string name;
    public int business;  //商业值
    public int agriculture; // 农业值
    public int molitary; // 军事值
    public int politics;  // 政治值
    public int zhiziId;  // 皇子的资质
    public int skillId;  // 技能ID
    public bool isMarry;
    public int motherId;
    public int huoliNum; //活力值
    /// <summary>
    /// Compared with a 7 offset by User.GetCanMarryHuangzi and GameMain.GetZhiDingJueWeiInfo.
    /// GetHuangziForType requires 0 here when isChenNian is false.
    /// </summary>
    public int juewei; // 爵位
    public int relation; // 关系
    public int MarryObject; //婚姻对象皇子ID
    public string MarryTime; //联姻时间
    public int bornTime;  // 出生时间
    public int ts_business;  // 特殊的商业值
    public int ts_agriculture; // 特殊的农业值
    public int ts_molitary; // 特殊的军事值
    public int ts_politics;  // 特殊的政治值
    public int studyCount;

    public HuangZi()
    {
        id = -1;
        head_id = -1;
        level = -1;
        name = string.Empty;
        business = -1;
        agriculture = -1;
        molitary = -1;
        politics = -1;
        zhiziId = -1;
        skillId = -1;
        isMarry = false; // 代表没有结婚
        motherId = -1; // 母亲的ID
        sex = -1; // 对应这个人的性别
        juewei = -1;
        relation = -1;
        MarryObject = -1;
        bornTime = -1;
        MarryTime = string.Empty;
        ts_agriculture = -1;
        ts_business = -1;
        ts_molitary = -1;
        ts_politics = -1;
        studyCount = -1;
    }

    public int GetHuangZiAbility()
    {
        // Adds the four base and four special values; with all eight at the constructor's -1 the
        // result is -8.
        int num = business + agriculture + molitary + politics + ts_agriculture + ts_business + ts_molitary + ts_politics;
        return num;
    }
}

public class HZMarryInfo
{
    /// <summary>
    /// Created by the constructor, so User.GetPlayerHuangZi can read temp.id on a fresh record.
    /// </summary>
    public HuangZi temp;
    public string fatherName;
    public string marryTime;
    public int hzid;
    public HZMarryInfo()
    {
        temp = new HuangZi();
        fatherName = string.Empty;
        marryTime = string.Empty;
        hzid = -1;
    }
}

public class ZiZhi
{
    public int id;
    public string name;
    public int skillLevel; // 技能成长
    public int levelLimit;  // 等级上限

    public ZiZhi()
    {
        id = -1;
        name = string.Empty;
        skillLevel = -1;
        levelLimit = -1;
    }
}

// 大臣模板
public class DaChen
{
    public int id;
    public int headId;
    public string name;
    public string speciality;
    public string recruitCondition;
    public string detail;
    public bool isMingJiang;
    public int zhaodouxishu;

    public DaChen()
    {
        id = -1;
        headId = -1;
        name = string.Empty;
        speciality = string.Empty;
        recruitCondition = string.Empty;
        detail = string.Empty;
        isMingJiang = false;
        zhaodouxishu = -1;
    }
}

// 大臣
public class DaChenInfo
{
    /// <summary>
    /// Splits ministers into generals (true) and the rest; User's random and list helpers filter on
    /// it.
    /// </summary>
    public bool isMingJiang;
    public int dachenid; // 大臣ID
    public int level; // 大臣的等级
    public int money_to_up; // 升级所需要的钱
    public int jungong; // 军工
    public int gongxun; // 功勋
    public int guanzhi;  // 官职
    public int zizhi_business; // 商业资质
    public int zizhi_agriculture; // 农业资质
    public int zizhi_molitary;  // 军事资质
    public int zizhi_politics;  // 政治资质
    public int xx_bus; // 大臣的修行值 商业
    public int xx_pol; // 大臣的修行值 政治
    public int xx_mol; // 大臣的修行值 军事
    public int xx_agr; // 大臣的修行值 农业

    public int renqi; // 大臣的人气
    public int waijiaodian; // 大臣的外交点

    public int jcchushi; // 捡财处使
    public int toup_money; // 升级花费的银币
    public int hualing; // 大臣的话令
    public int peiDianNum; // 穿戴的官服数量
    public int jc_bus; // 捡财增加的商业值
    public int jc_pol; // 捡财增加的政治值
    public int jc_mol; // 捡财增加的军事值
    public int jc_agr; // 捡财增加的农业值
    public string tb_bus; // 铜币增加的商业值等
    public string tb_pol; // 铜币增加的政治值等
    public string tb_mol; // 铜币增加的军事值等
    public string tb_agr; // 捡财增加的农业值等
    public int czd_bus; // 臣子岛加成值
    public int czd_pol;
    public int czd_mol;
    public int czd_agr;
    /// <summary>
    /// Comma-separated integers. GetTotalZiZhi needs at least four of them, while
    /// GetDetailValueForType reads one by 1-based position. It starts empty, so it must be loaded
    /// before either call.
    /// </summary>
    public string xidian; // 洗点
    public int skill_bus;
    public int skill_pol;
    public int skill_mol;
    public int skill_agr;
    public int yxd_curWinCount; // 元宵灯大臣每日获胜次数
    public int yxd_totalWinCount;

    public int jc_curWinCount; // 捡财大臣每日获胜次数

    public int jc_totalWinCount; // 捡财大臣所有获胜次数
    public int skill_bus_money;
    public int skill_pol_money;
    public int skill_mol_money;
    public int skill_agr_money;

    public string upStarInfo;

    public DaChenInfo()
    {
        dachenid = -1;
        level = -1;
        money_to_up = -1;
        jungong = -1;
        gongxun = -1;
        guanzhi = -1;
        zizhi_agriculture = -1;
        zizhi_business = -1;
        zizhi_molitary = -1;
        zizhi_politics = -1;
        isMingJiang = false;
        upStarInfo = string.Empty;

        xx_agr = -1;
        xx_bus = -1;
        xx_mol = -1;
        xx_pol = -1;

        jc_agr = -1;
        jc_bus = -1;
        jc_mol = -1;
        jc_pol = -1;

        czd_agr = -1;
        czd_bus = -1;
        czd_mol = -1;
        czd_pol = -1;

        tb_bus = string.Empty;
        tb_agr = string.Empty;
        tb_pol = string.Empty;
        tb_mol = string.Empty;

        renqi = -1;
        waijiaodian = -1;

        jcchushi = -1;
        // Unlike most fields above, these start at 0 rather than -1.
        toup_money = 0;
        hualing = 0;
        peiDianNum = 0;

        xidian = string.Empty;
        skill_bus_money = 0;
        skill_pol_money = 0;
        skill_mol_money = 0;
        skill_agr_money = 0;

        skill_bus = 0;
        skill_pol = 0;
        skill_mol = 0;
        skill_agr = 0;

        yxd_curWinCount = 0;
        yxd_totalWinCount = 0;

        jc_curWinCount = 0;
        jc_totalWinCount = 0;
    }

    public int GetTotalZiZhi()
    {
        // Adds the four zizhi values to the first four xidian entries: zizhi 10, 20, 30 and 40
        // with xidian "1,2,3,4" give 110.
        string[] mTemp = xidian.Split(',');
        return zizhi_agriculture + zizhi_business + zizhi_molitary + zizhi_politics + int.Parse(mTemp[0]) + int.Parse(mTemp[1]) + int.Parse(mTemp[2]) + int.Parse(mTemp[3]); 
    }

    public int GetTotalAbility()
    {
        // Sum of the four xx_ values; gives -4 on a fresh object.
        return xx_bus + xx_pol + xx_mol + xx_agr;
    }

    public int GetDetailValueForType( int type) 
    {
        string[] mTemp = xidian.Split(',');
        // type is a 1-based position: for xidian "5,6,7,8", type 3 returns 7 and type 5 returns 0
        // because it lies past the end. type must be at least 1.
        if (type > mTemp.Length)
        {
            return 0;
        }
        return int.Parse(mTemp[type - 1]);
    }

    public int GetTotalZiZhiValue( int type)
    {
        int mValue = 0;
        // Pairs each zizhi field with the xidian entry at the same position: 1 business, 2
        // agriculture, 3 politics, 4 military. Any other type gives 0. With zizhi_politics 30 and
        // xidian "1,2,3,4", type 3 gives 33.
        if (type == 1)
        {
            mValue = (zizhi_business + GetDetailValueForType(type));
        }
        else if (type == 2)
        {
            mValue = (zizhi_agriculture + GetDetailValueForType(type));
        }
        else if (type == 3)
        {
            mValue = (zizhi_politics + GetDetailValueForType(type));
        }
        else if (type == 4)
        {
            mValue = (zizhi_molitary + GetDetailValueForType(type));
        }
        return mValue;
    }
}

public class ShenXian
{
    public int id;
    public int skillId;
    public int xianji_1_Id;
    public int xianji_2_Id;
    public ShenXian()
    {
        id = -1;
        skillId = -1;
        xianji_1_Id = -1;
        xianji_2_Id = -1;
    }
}
