/*
 * Holds one shared player session: the current User in Me, login strings, a LeiJiData counter
 * record in mInfo and leaderboard rows in m_PangDanInfo. GetInstance creates it on first use and
 * returns that same object afterwards. The query methods read this state, and several join it with
 * GameData template tables: VIP privilege values, treasury rows by level, Shenji templates and
 * status entries. The card-slot helpers link the ids in User.ActiveCard to GameCard objects in
 * User.CardBag. The constructor seeds only empty strings, empty collections and -1, so results
 * before the player data is loaded reflect those defaults.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameMain
{
    // 玩家数据
    public User Me; //玩家自己
    public string m_Token;
    public string m_RefreshToken;
    public string m_Account; //账号
    public string m_PassWord; //密码

    /// <summary>
    /// Backing field for GetInstance; null until the first call. The constructor is private, so
    /// GetInstance is the only way to get an object.
    /// </summary>
    private static GameMain Instance;
    public int m_TargetId;

    /// <summary>
    /// Counter record read by GetTaskJinDu: today_ fields for task type 3 and total_ fields for
    /// type 4. The levyCount fields are '|'-separated text holding at least three integers.
    /// </summary>
    public LeiJiData mInfo;
    /// <summary>
    /// Leaderboard rows as comma-separated text whose first field is a player name; a row's
    /// position in the list is used as its rank, so the list must be kept in ranking order.
    /// </summary>
    public List<string> m_PangDanInfo;

    GameMain()
    {
        // 自身的初始化
        Me = new User();
        m_Token = string.Empty;
        m_RefreshToken = string.Empty;
        m_Account = string.Empty;
        m_PassWord = string.Empty;
        m_TargetId = -1;

        mInfo = new LeiJiData();
        m_PangDanInfo = new List<string>();
    }

    public static GameMain GetInstance()
    {
        if (Instance != null)
            return Instance;
        else
        {
            Instance = new GameMain();
            return Instance;
        }
    }

    public ArrayList GetZhenBaoNum(int type)
    {
        // Collects the m_Second value of every pair in m_zhenbaoNumList whose m_First equals type,
        // in list order; an empty result means no pair matched.
        ArrayList mList = new ArrayList();
        for (int i = 0; i < Me.m_zhenbaoNumList.Count; i++)
        {
            if (type == Me.m_zhenbaoNumList[i].m_First)
            {
                mList.Add(Me.m_zhenbaoNumList[i].m_Second);
            }
        }
        return mList;
    }

    public int GetMyPaiMing()
    {
        // The rank is 1-based, so a match in the second row gives 2. It stays 0 when no row's
        // first field equals m_PlayerName. Only the first match counts.
        int mPaiming = 0;
        for (int i = 0; i < m_PangDanInfo.Count; i++)
        {
            string[] temp = m_PangDanInfo[i].Split(',');
            if (temp[0].Equals(Me.m_PlayerName))
            {
                mPaiming = i + 1;
                break;
            }
        }
        return mPaiming;
    }

    public string GetMyPangDanInfo()
    {
        // Uses the same match as GetMyPaiMing but returns the whole row text, or null when the
        // player has no row.
        for (int i = 0; i < m_PangDanInfo.Count; i++)
        {
            string[] temp = m_PangDanInfo[i].Split(',');
            if (temp[0].Equals(Me.m_PlayerName))
            {
                return m_PangDanInfo[i];
            }
        }
        return null;
    }

    public int GetVipValue(int type)
    {
        string mValue = string.Empty;
        // VIP levels are 1-based, so level 1 reads template row 0. m_VipLevel must be at least 1
        // and no greater than the template count; tequanvalue is a comma-separated list.
        TeQuanItem mInfo = GameData.GetInstance().m_Template_TeQtuanData[GetInstance().Me.m_VipLevel - 1];
        string[] info = mInfo.tequanvalue.Split(',');
        // Only types 19, 20, 4, 120 and 6 are mapped, to list fields 0, 1, 2, 4 and 6 in that
        // order, so callers must pass one of these.
        if (type == 19)
        {
            mValue = info[0];
        }
        else if (type == 20)
        {
            mValue = info[1];
        }
        else if (type == 4)
        {
            mValue = info[2];
        }
        else if (type == 120)
        {
            mValue = info[4];
        }
        else if (type == 6)
        {
            mValue = info[6];
        }
        return int.Parse(mValue);
    }

    public int GetTaskJinDu(TaskInfo mTask)
    {
        // Task type 3 reads today_ counters and type 4 reads total_ counters. Any other type, or a
        // valueType not listed for that type, leaves the result at 0.
        int mJinDu = 0;
        if (mTask.type == 3)
        {
            if (mTask.valueType == 1)
            {
                // valueType 1 sums the first three '|' fields, 10 takes the first and 11 the
                // third. For "3|5|2" these give 10, 3 and 2.
                string[] temp = GameMain.GetInstance().mInfo.today_levyCount.Split('|');
                mJinDu = int.Parse(temp[0]) + int.Parse(temp[1]) + int.Parse(temp[2]);
            }
            else if (mTask.valueType == 10)
            {
                string[] temp = GameMain.GetInstance().mInfo.today_levyCount.Split('|');
                mJinDu = int.Parse(temp[0]);
            }
            else if (mTask.valueType == 11)
            {
                string[] temp = GameMain.GetInstance().mInfo.today_levyCount.Split('|');
                mJinDu = int.Parse(temp[2]);
            }
            else if (mTask.valueType == 4)
            {
                mJinDu = GameMain.GetInstance().mInfo.today_xfCount;
            }
            else if (mTask.valueType == 2)
            {
                mJinDu = GameMain.GetInstance().mInfo.today_fpzCount;
            }
            else if (mTask.valueType == 5)
            {
                mJinDu = GameMain.GetInstance().mInfo.today_pyhzCount;
            }
            else if (mTask.valueType == 3)
            {
                mJinDu = GameMain.GetInstance().mInfo.today_pyzzCount;
            }
        }
        else if (mTask.type == 4)
        {
            // Mirrors the type 3 branch with total_ counters. It also handles valueType 8
            // (total_ngCount) and 22, which type 3 does not.
            if (mTask.valueType == 1)
            {
                string[] temp = GameMain.GetInstance().mInfo.total_levyCount.Split('|');
                mJinDu = int.Parse(temp[0]) + int.Parse(temp[1]) + int.Parse(temp[2]);
            }
            else if (mTask.valueType == 10)
            {
                string[] temp = GameMain.GetInstance().mInfo.total_levyCount.Split('|');
                mJinDu = int.Parse(temp[0]);
            }
            else if (mTask.valueType == 11)
            {
                string[] temp = GameMain.GetInstance().mInfo.total_levyCount.Split('|');
                mJinDu = int.Parse(temp[2]);
            }
            else if (mTask.valueType == 4)
            {
                mJinDu = GameMain.GetInstance().mInfo.total_xfCount;
            }
            else if (mTask.valueType == 2)
            {
                mJinDu = GameMain.GetInstance().mInfo.total_fpzCount;
            }
            else if (mTask.valueType == 3)
            {
                mJinDu = GameMain.GetInstance().mInfo.total_pyzzCount;
            }
            else if (mTask.valueType == 8)
            {
                mJinDu = GameMain.GetInstance().mInfo.total_ngCount;
            }
            else if (mTask.valueType == 5)
            {
                mJinDu = GameMain.GetInstance().mInfo.total_pyhzCount;
            }
            //重臣
            else if (mTask.valueType == 22)
            {
                mJinDu = 0;
                // The task value's first '|' field is a minister id. Progress is that minister's
                // level, or 0 when GetMyChenZi finds no such minister.
                string[] mTemp = mTask.value.Split('|');
                DaChenInfo chenziTemp = GameMain.GetInstance().Me.GetMyChenZi(int.Parse(mTemp[0]));
                if (chenziTemp != null)
                {
                    mJinDu = chenziTemp.level;
                }
            }
        }
        return mJinDu;
    }

    //玩家是否已经装备该卡墙
    public bool CheckCardIsActive(int mID)
    {
        bool isActive = false;
        // Compares mID with each slot's m_First and stops at the first hit.
        for (int i = 0; i < Me.ActiveCard.Length; i++)
        {
            if (mID == Me.ActiveCard[i].m_First)
            {
                isActive = true;
                break;
            }
        }
        return isActive;
    }

    //通过装备槽位取得卡墙信息
    public GameCard GetActiveCardByIndex(int Pos)
    {
        // Pos must lie inside ActiveCard (0 to 4 for a User built by its constructor). The slot's
        // m_First is used as a card id and looked up by m_ID in CardBag; returns null when the bag
        // has no such card.
        int mCardID = Me.ActiveCard[Pos].m_First;
        for (int i = 0; i < Me.CardBag.Count; i++)
        {
            if (mCardID == Me.CardBag[i].m_ID)
            {
                return Me.CardBag[i];
            }
        }
        return null;
    }

    //通过ID从仓库中查找某张卡
    public GameCard GetCardInfoFormBag(int mID)
    {
        // Returns the first bag entry whose m_ID matches, or null.
        GameCard card = null;
        for (int i = 0; i < Me.CardBag.Count; i++)
        {
            if (mID == Me.CardBag[i].m_ID)
            {
                card = Me.CardBag[i];
                break;
            }
        }
        return card;
    }

    //通过ID从模板数据中查找某张卡
    public ShenjiData GetShenjiInfo(int mID)
    {
        // Linear search of the Shenji template list by m_ID; returns null when no entry matches.
        ShenjiData mShenji = null;
        for (int i = 0; i < GameData.GetInstance().m_Template_ShenjiData.Count; i++)
        {
            if (mID == GameData.GetInstance().m_Template_ShenjiData[i].m_ID)
            {
                mShenji = GameData.GetInstance().m_Template_ShenjiData[i];
                break;
            }
        }
        return mShenji;
    }

    

  

    public long GetNationalPowerTotal()
    {
        long total = Me.m_nationalPower.m_agriculture + Me.m_nationalPower.m_business +
            Me.m_nationalPower.m_military + Me.m_nationalPower.m_politics + Me.m_nationalPower.m_hougongNum;
        return total;
    }



    public int GetLimit(int level)
    {
        // Matches on level only and ignores GuoKuData.type, so the first row in template order
        // with that level supplies the limit. -1 means no row has that level.
        for (int i = 0; i < GameData.GetInstance().m_Template_GuoKuData.Count; i++)
        {
            if (GameData.GetInstance().m_Template_GuoKuData[i].level == level)
            {
                return GameData.GetInstance().m_Template_GuoKuData[i].limit;
            }
        }
        return -1;
    }

    public int GetGuoKuConsumeToUp(int level)
    {
        // Uses the same level-only lookup as GetLimit but returns toUp_money, or -1 when no row
        // matches.
        for (int i = 0; i < GameData.GetInstance().m_Template_GuoKuData.Count; i++)
        {
            if (GameData.GetInstance().m_Template_GuoKuData[i].level == level)
            {
                return GameData.GetInstance().m_Template_GuoKuData[i].toUp_money;
            }
        }
        return -1;
    }

    public string GetTimeStr(int time)
    {
        string mHour = string.Empty;
        string mMin = string.Empty;
        string mSec = string.Empty;
        // Splits the seconds into hours, minutes and seconds, with hours not capped at 24.
        // Example: 3725 gives 1 hour and a remainder of 125, which is 2 minutes and 5 seconds.
        int mHourTime = time / 3600;
        int mExceptHourTime = time % 3600;
        int mSecTime = mExceptHourTime % 60;
        int mMinTime = mExceptHourTime / 60;

        // Each part below 10 gets a leading 0, so 3725 is formatted as "01:02:05". Hours of 100 or
        // more are printed with all their digits.
        if (mHourTime < 10)
            mHour = "0";
        else
            mHour = string.Empty;

        if (mMinTime < 10)
            mMin = ":0";
        else
            mMin = ":";

        if (mSecTime < 10)
            mSec = ":0";
        else
            mSec = ":";

        string mResult = mHour + mHourTime + mMin + mMinTime + mSec + mSecTime;
        return mResult;
    }

    public Status GetZhiDingJueWeiInfo(int sex, int juewei)
    {
        // Sex 1 shifts the title rank up by 7 and any other value shifts it down by 7 before the
        // status lookup; for example, juewei 3 with sex 1 looks up 10. The same 7 offset pairs
        // marriage partners in User.GetCanMarryHuangzi.
        if (sex == 1)
        {
            juewei = juewei + 7;
        }
        else
        {
            juewei = juewei - 7;
        }
        return GameData.GetInstance().GetHuangZiStatus(juewei);
    }

    //取得皇家等级
    public int GetUserLevel()
    {
        return -1;
    }

    public int GetActiveCardNum()
    {
        // Counts the slots whose m_First is not -1, the value this method treats as an empty slot.
        int num = 0;
        for (int i = 0;i < Me.ActiveCard.Length; i ++)
        {
            if (Me.ActiveCard[i].m_First != -1)
            {
                num += 1;
            }
        }
        return num;
    }

    public void ClearActiveCard()
    {
        // Replaces every slot with a new PairData. The array keeps its length, so slot indices
        // stay valid for GetActiveCardByIndex.
        for (int i = 0; i < Me.ActiveCard.Length; i++)
        {
            Me.ActiveCard[i] = new PairData();
        }
    }
}
