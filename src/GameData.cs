/*
 * Loads tab-separated table text into in-memory lists and answers lookups over them through one
 * lazily created instance. Each Read method takes the whole text of one table, discards its first
 * line as a header, splits each later line on tabs and turns it into a record in a freshly
 * assigned list, so a table stays null until its Read method runs and is replaced whenever that
 * method runs again. Most lookups scan a list front to back and return the first match, or null, 0
 * or an empty list when nothing matches. A further group uses UnityEngine.Random to build emperor
 * names and draw random items, concubine tags and smithy rewards, and these need the item and
 * smithy tables loaded first.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using LitJson;
using UnityEngine;

/// <summary>
/// The constructor is private, so GetInstance is the only way to get an object; all table lists are
/// public fields, which lets callers read them directly as well as through the getters, and each
/// one is null until its own Read method has been called.
/// </summary>
public class GameData
{


    //卡牌特性表
    public List<CardAbility> m_TempLate_Card;
    //卡牌进阶属性
    public List<CardAdvancedData> m_TempLate_CardAdvanced;
    //卡牌图标坐标表
    public List<CardIconData> m_TempLate_CardIcon;
    //关卡数据
    public List<LevelData> m_TempLate_LevelData;
    //Boss队伍数据
    public List<BossTeamData> m_TempLate_BossTeamData;
    //卡牌进化数据
    public List<CardEvolutionData> m_TempLate_CardEvolution;
    //小游戏数据
    public List<ShortGameData> m_TempLate_ShortGame;
    //玩家角色数据
    public List<UserData> m_TempLate_UserData;
    //技能数据
    public List<SkillData> m_TempLate_SkillData;
    //神机数据
    public List<ShenjiData> m_Template_ShenjiData;

    /// <summary>
    /// Filled by ReadGuoKuData with one record per row, carrying the type, level, limit and upgrade
    /// cost columns.
    /// </summary>
    public List<GuoKuData> m_Template_GuoKuData;

    /// <summary>
    /// Filled by ReadNewSkillData and searched by id in GetSkillInfo; the element type is literally
    /// named skill.
    /// </summary>
    public List<skill> m_Template_newSkillData;
    /// <summary>
    /// Filled by ReadFeiZiAbilityData and searched by headId in GetFeiZiAbility.
    /// </summary>
    public List<FeiZiAbility> m_Template_FeiZiAbilityData;

    /// <summary>
    /// Filled by ReadZiZhiData; GetZiZhiName, GetZiZhiSkillLevel and GetZiZhiLimitLevel each search
    /// it by id.
    /// </summary>
    public List<ZiZhi> m_Template_ZiZhiData;

    /// <summary>
    /// Filled by ReadDaChenData; the isMingJiang flag parsed from column 3 is what the GetDaChen...
    /// methods filter on.
    /// </summary>
    public List<DaChen> m_Template_DaChenData;

    //品级修改
    public List<Status> m_Template_Status_Feizi;
    /// <summary>
    /// Together with the Feizi list above and the Dachen list below, filled in one pass by
    /// ReadStatusData, which sends rows of type 1, 2 and 3 to these lists in that order; the
    /// Get...Status methods then search each list by statusId.
    /// </summary>
    public List<Status> m_Template_Status_Huangzi;
    public List<Status> m_Template_Status_Dachen;

    //文化数据
    public  List<Culture> m_Template_CultureData;

    /// <summary>
    /// Per-level culture rows; GetCultureInfo needs both id and level to match, so one culture id
    /// appears once per level.
    /// </summary>
    public List<CultureInfo> m_Template_CultureLevelData;

    //镇宝数据
    public List<ZhenBaoInfo> m_Template_ZhenBaoData;

    //物品数据
    public List<ItemInfo> m_Template_ItemData;

    //神仙数据
    public List<ShenXian> m_Template_ShenXianData;

    /// <summary>
    /// Per-level rows searched by id and level together in GetShenXianLevelInfo.
    /// </summary>
    public List<ShenXianInfo> m_Template_ShenXianLevelData;
    //妃子任务数据

    public List<FeiZiTask> m_Template_FeiZiTaskData;
    //充值数据

    public List<RechargeItem> m_Template_RechargeData;

    //特权信息
    public List<TeQuanItem> m_Template_TeQtuanData;
    //正战关卡信息

    public List<ZhengZhanLevelData> m_Template_ZhengZhanLevelData;
    //塔防数据

    public List<TaFaInfo> m_Template_TaFaData;

    /// <summary>
    /// Filled by ReadYunShiData; GetYunShiDataForValue and GetZzYunShiDataForValue depend on row
    /// order, returning index 0 for low values and index 9 for exactly 100, so the table order
    /// matters as much as its contents.
    /// </summary>
    public List<YunShi> m_Template_YunShiData;

    /// <summary>
    /// Filled by ReadJianZhuData and searched either by ID or by jzType.
    /// </summary>
    public List<JianZhu> m_Template_JianZhuData;

    //侍女数据

    public List<MaidInfo> m_Template_MaidData;
    //任务数据

    public List<TaskInfo> m_Template_TaskData;

    /// <summary>
    /// Filled by ReadGoodsData and filtered by type in GetGoosListForType.
    /// </summary>
    public List<Goods> m_Template_GoodsData;
    //千问数据
    public List<QianWen> m_Template_QianWenData;

    /// <summary>
    /// Filled by ReadQdAwardData; a record is identified by the pair of id and type, since
    /// GetQdAwardData matches both.
    /// </summary>
    public List<QdAward> m_Template_QdAwardData;
    //成就数据
    public List<Achievement> m_Achievement;

    /// <summary>
    /// Filled by ReadSysthesisData and searched by sysID.
    /// </summary>
    public List<Systhesis> m_Systhesis;

    /// <summary>
    /// Filled by ReadLmfbData and searched by id in GetLmfbData.
    /// </summary>
    public List<Lmfb> m_Lmfb;

    /// <summary>
    /// Filled by ReadNaGongData; GetCurNaGongItemInfo shuffles the itemInfo array of the entry it
    /// is given in place, so the order stored here changes after each call.
    /// </summary>
    public List<NaGongData> m_NaGongInfo;

    /// <summary>
    /// Filled by ReadLinSSXData; GetLssxInfoOfTypeRandom picks a random row among those whose level
    /// equals its argument.
    /// </summary>
    public List<LSSX> m_LssxInfo;

    /// <summary>
    /// Filled by ReadLiBaoData; GetHuoDongInfo keeps only the rows whose start and end times
    /// enclose the current moment.
    /// </summary>
    public List<HdLiBao> m_LbInfo;


    /// <summary>
    /// Surname pool for GetQuMing, holding single-character and two-character surnames.
    /// </summary>
    public string[] m_Name_Xin;
    /// <summary>
    /// Given-name pool for GetQuMing; several characters appear more than once, so those are drawn
    /// with higher chance.
    /// </summary>
    public string[] m_Name_Ming;
    /// <summary>
    /// Temple-name pool for GetQuMing, placed between the fixed prefix and the surname.
    /// </summary>
    public string[] m_Name_MC;

    /// <summary>
    /// Only fills the three name pools; no table is loaded here, so every list field stays null
    /// until its Read method is called.
    /// </summary>
    private GameData()
    {
        // 帝名
        m_Name_MC = new string[]
        {
            "高祖", "太宗", "高宗", "中宗", "睿宗", "炀皇", "玄宗", "肃宗", "代宗", "德宗", "顺宗", "宪宗", "穆宗", "敬宗",
            "文宗", "武宗", "宣宗", "懿宗", "僖宗", "昭宗"
        };

        // 姓氏
        m_Name_Xin = new string[]{"赵", "孔", "冯", "熊", "杜", "贾", "高", "程", "荀", "芮", "井", "牧", "叶", "索", "姬", "慕", "欧", "师", "冷", "曾", "秦", 
            "曹", "谢", "苏", "任", "殷", "穆", "段", "仇", "古", "邹", "潘", "萧", "林", "蔡", "左", "司", "白", "燕", "庄", "茹", "易", "文", "沙", "李", 
            "葛", "马", "柳", "薛", "毕", "傅", "卜", "尹", "狄", "邓", "靳", "巫", "谷", "刘", "寇", "聂", "周", "蒋", "苗", "雷", "郝", "顾", "项", "江", 
            "樊", "崔", "裴", "甄", "秋", "冉", "蔚", "吴", "沈", "吕", "魏", "范", "凤", "孟", "宋", "徐", "解", "陆", "焦", "侯", "仲", "廖", "耿", "郑", 
            "韩", "颜", "凌", "屠", "苍", "王", "杨", "张", "姜", "唐", "汤", "黄", "汪", "庞", "梁", "郭", "骆", "霍", "莫", "宗", "洪", "封", "松", "龙", 
            "夏侯", "赫连", "淳于", "公孙", "锺离", "鲜于", "拓拔", "呼延", "司马", "诸葛", "皇甫", "宇文", "司寇", "端木", "百里", "归海", "上官", "尉迟", 
            "长孙", "轩辕", "宗政", "司徒", "东郭", "欧阳", "东方", "申屠", "令狐", "慕容", "司空", "西门", "南宫"};

        // 名字
        m_Name_Ming = new string[]{"绝", "逸", "寒", "封", "萧", "云", "炎", "轩", "海", "元", "天", "寂", "言", "洛", "枫", "涯", "夜", "痕", "清", "浪", "尘", 
            "阳", "武", "遥", "风", "空", "霞", "竹", "涵", "偌", "语", "伦", "滨", "珲", "璘", "永", "恒", "珠", "明", "岚", "舜", "翰", "遐", "飞", "屠", "烈", 
            "丽", "非", "骏", "霸", "刃", "霜", "锋", "峰", "阁", "诞", "庆", "飞", "鹏", "赤", "翅", "斩", "战", "松", "影", "姿", "跃", "非", "菲", "妃", "超", 
            "候", "爵", "冰", "绝", "鹰", "宇", "怜", "剑", "刀", "震", "振", "修", "野", "荡", "星", "珊", "德", "秋", "颜", "蓝", "琳", "羽", "灭", "寒", "飒", 
            "暗", "奇"};
    }
    /// <summary>
    /// Single shared instance, created on the first GetInstance call.
    /// </summary>
    private static GameData Instance;
    /// <summary>
    /// Creates the instance on first use and returns the same object on every later call, so tables
    /// loaded through one caller are visible to all others.
    /// </summary>
    public static GameData GetInstance()
    {
        if (Instance == null)
        {
            Instance = new GameData();
            return Instance;
        }
        else
        {
            return Instance;
        }
    }

    //===================================================================
    // 随机取帝名
    //===================================================================
    public string GetQuMing()
    {
        // Each pool is indexed with UnityEngine.Random.Range(int, int), whose upper bound is
        // exclusive, so any index from 0 to Length - 1 can be drawn and none is out of range.
        string cao = string.Empty;

        int index = UnityEngine.Random.Range(0, m_Name_Xin.Length);
        string xing = m_Name_Xin[index];

        index = UnityEngine.Random.Range(0, m_Name_Ming.Length);
        string ming = m_Name_Ming[index];

        index = UnityEngine.Random.Range(0, m_Name_MC.Length);
        string miao = m_Name_MC[index];

        // The result is the fixed prefix, then temple name, surname and given name; for example
        // drawing 太宗, 李 and 云 gives 唐太宗李云.
        cao = "唐" + miao + xing + ming;

        return cao;
    }

    /// <summary>
    /// Builds m_LbInfo from table text; this method sets the pattern that most Read methods below
    /// share: header skipped, tab split per line, parse errors logged and the record still added.
    /// </summary>
    public void ReadLiBaoData(string TextData)
    {
        m_LbInfo = new List<HdLiBao>();

        // StringReader.ReadLine returns null at the end of the text, which is what ends the loop
        // below.
        using (StringReader readStringData = new StringReader(TextData))
        {
            // This first read consumes the header row; its value is overwritten by the loop
            // condition and never parsed.
            string line = readStringData.ReadLine();
            // Counts data rows from 1, so the row number in the log excludes the header line.
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                HdLiBao tempLibaoData = new HdLiBao();
                // Any parse failure or a row with too few columns is caught here; fields assigned
                // before the failing one keep their values and the rest keep the record's
                // defaults.
                try
                {
                    tempLibaoData.id = int.Parse(lineDataArry[0]);
                    tempLibaoData.lbName = lineDataArry[1];
                    tempLibaoData.price = int.Parse(lineDataArry[2]);
                    // Start and end times are kept as text and only converted by DateTime.Parse in
                    // GetHuoDongInfo.
                    tempLibaoData.startTime = lineDataArry[3];
                    tempLibaoData.endTime = lineDataArry[4];
                    // Item ids and counts stay raw strings here; any list they contain is left for
                    // the caller to split.
                    tempLibaoData.itemId = lineDataArry[5];
                    tempLibaoData.itemNum = lineDataArry[6];

                }
                catch (Exception ex)
                {
                    Debug.Log("HdLiBao 第:" + index + "行数据有错   " + ex.Message);
                }

                // Runs even after a caught error, so a malformed row still appears in the list as
                // a partly filled record.
                m_LbInfo.Add(tempLibaoData);
            }
        }
    }
    //===================================================================
    // 铁匠铺信息
    //===================================================================
    public void ReadNaGongData(string TextData)
    {
        // Builds m_NaGongInfo: column 0 is the id, column 1 the cost and the next twelve columns
        // the reward slots.
        m_NaGongInfo = new List<NaGongData>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                NaGongData tempNaGongData = new NaGongData();
                try
                {
                    tempNaGongData.id = int.Parse(lineDataArry[0]);
                    tempNaGongData.consume = int.Parse(lineDataArry[1]);

                    // Copies columns 2 to 13 into itemInfo slots 0 to 11, so a row needs fourteen
                    // columns; a shorter row stops at the first missing column and leaves later
                    // slots untouched.
                    for(int i=0;i<12;i++)
                    {
                        tempNaGongData.itemInfo[i] = int.Parse(lineDataArry[i+2]);
                    }
                }
                catch (Exception ex)
                {
                    Debug.Log("NaGongData 第:" + index + "行数据有错   " + ex.Message);
                }

                m_NaGongInfo.Add(tempNaGongData);
            }
        }
    }

    //===================================================================
    // 临时神仙信息
    //===================================================================
    public void ReadLinSSXData(string TextData)
    {
        // Builds m_LssxInfo, where the cost column packs two numbers.
        m_LssxInfo = new List<LSSX>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                LSSX tempLssxInfo = new LSSX();
                try
                {
                    tempLssxInfo.id = int.Parse(lineDataArry[0]);

                    // Column 1 holds "type,value"; for example "1,500" gives consumeType 1 and
                    // consumeValue 500.
                    string[] tempArry = lineDataArry[1].Split(',');
                    tempLssxInfo.consumeType = int.Parse(tempArry[0]);
                    tempLssxInfo.consumeValue = int.Parse(tempArry[1]);
                    tempLssxInfo.sxType = int.Parse(lineDataArry[2]);
                    tempLssxInfo.sxValue = int.Parse(lineDataArry[3]);
                    // This level is the value GetLssxInfoOfTypeRandom filters on.
                    tempLssxInfo.level = int.Parse(lineDataArry[4]);
                }
                catch (Exception ex)
                {
                    Debug.Log("LSSX 第:" + index + "行数据有错   " + ex.Message);
                }

                m_LssxInfo.Add(tempLssxInfo);
            }
        }
    }


    //===================================================================
    // 妃子初次遇见数据列表 
    //===================================================================
    public void ReadLmfbData(string TextData)
    {
        // Builds m_Lmfb from id, awardGx and bloods columns.
        m_Lmfb = new List<Lmfb>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                Lmfb tempLmfbData = new Lmfb();
                try
                {
                    tempLmfbData.id = int.Parse(lineDataArry[0]);
                    tempLmfbData.awardGx = int.Parse(lineDataArry[1]);
                    tempLmfbData.bloods = int.Parse(lineDataArry[2]);
        
                }
                catch (Exception ex)
                {
                    Debug.Log("lmfbData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Lmfb.Add(tempLmfbData);
            }
        }
    }
    //===================================================================
    // 合成数据列表
    //===================================================================
    public void ReadSysthesisData(string TextData)
    {
        // Builds m_Systhesis; column 0 is not read, and the key sysID comes from column 1.
        m_Systhesis = new List<Systhesis>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                Systhesis tempSystheseisData = new Systhesis();
                try
                {
                    tempSystheseisData.sysID = int.Parse(lineDataArry[1]);
                    tempSystheseisData.marterial1 = lineDataArry[2];
                    tempSystheseisData.marterial2 = lineDataArry[3];
                    tempSystheseisData.marterial3 = lineDataArry[4];

                }
                catch (Exception ex)
                {
                    Debug.Log("systhesisData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Systhesis.Add(tempSystheseisData);
            }
        }
    }
    //===================================================================
    //成就数据列表
    //===================================================================
    public void ReadAchievementData(string TextData)
    {
        // Builds m_Achievement; id is kept as a string because its length decides whether an entry
        // is a main or a child achievement.
        m_Achievement = new List<Achievement>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                Achievement tempAchieveData = new Achievement();
                try
                {
                    tempAchieveData.id = lineDataArry[0];
                    tempAchieveData.m_name = lineDataArry[1];
                    tempAchieveData.m_PropAwards = lineDataArry[2];
                    tempAchieveData.m_PropAwardsNum = lineDataArry[3];
                    tempAchieveData.m_NotPropAwards = lineDataArry[4];
                    tempAchieveData.condition = int.Parse(lineDataArry[5]);
                    tempAchieveData.detail = lineDataArry[6];
                    
                }
                catch (Exception ex)
                {
                    Debug.Log("achieveData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Achievement.Add(tempAchieveData);
            }
        }
    }

    //===================================================================
    // 签到奖励
    //===================================================================
    public void ReadQdAwardData(string TextData)
    {
        // Builds m_Template_QdAwardData; type comes from column 0 and id from column 1, which is
        // the reverse of the field order below.
        m_Template_QdAwardData = new List<QdAward>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                QdAward tempQwawardData = new QdAward();
                try
                {
                    tempQwawardData.id = int.Parse(lineDataArry[1]);
                    tempQwawardData.itemID = lineDataArry[2];
                    tempQwawardData.itemNum = lineDataArry[3];
                    tempQwawardData.type = int.Parse(lineDataArry[0]);
                }
                catch (Exception ex)
                {
                    Debug.Log("qwawardData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_QdAwardData.Add(tempQwawardData);
            }
        }
    }
    //===================================================================
    // 千问信息
    //===================================================================
    public void ReadQianWenData(string TextData)
    {
        // Builds m_Template_QianWenData; columns 3 and 4 are skipped and the text comes from
        // column 5.
        m_Template_QianWenData = new List<QianWen>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                QianWen tempQianWenData = new QianWen();
                try
                {
                    tempQianWenData.id = int.Parse(lineDataArry[0]);
                    tempQianWenData.type = int.Parse(lineDataArry[1]);
                    tempQianWenData.level = int.Parse(lineDataArry[2]);
                    tempQianWenData.qianwen = lineDataArry[5];
                }
                catch (Exception ex)
                {
                    Debug.Log("qianwenData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_QianWenData.Add(tempQianWenData);
            }
        }
    }

    //===================================================================
    // 商城物品数据列表
    //===================================================================
    public void ReadGoodsData(string TextData)
    {
        // Builds m_Template_GoodsData with eight columns per row, two of them prices.
        m_Template_GoodsData = new List<Goods>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                Goods tempGoodsData = new Goods();
                try
                {
                    tempGoodsData.id = int.Parse(lineDataArry[0]);
                    tempGoodsData.type = int.Parse(lineDataArry[1]);
                    tempGoodsData.propId = lineDataArry[2];
                    tempGoodsData.propNum = lineDataArry[3];
                    tempGoodsData.authority = lineDataArry[4];          //aut=2 类似 老妇授权 aut=1 类似 金钟罩
                    tempGoodsData.limitNum = int.Parse(lineDataArry[5]);//liminum==0 表示不限购
                    tempGoodsData.prePrice = int.Parse(lineDataArry[6]);
                    tempGoodsData.curPrice = int.Parse(lineDataArry[7]);
                }
                catch (Exception ex)
                {
                    Debug.Log("goodsData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_GoodsData.Add(tempGoodsData);
            }
        }
    }


    //===================================================================
    // 任务数据列表
    //===================================================================
    public void ReadTaskData(string TextData)
    {
        // Builds m_Template_TaskData; after name, columns 9 down to 4 are read in reverse order
        // and column 3 is not read.
        m_Template_TaskData = new List<TaskInfo>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                TaskInfo tempTaskData = new TaskInfo();
                try
                {
                    tempTaskData.id = int.Parse(lineDataArry[0]);
                    tempTaskData.type = int.Parse(lineDataArry[1]);
                    if (lineDataArry[2] != string.Empty)
                    {
                        tempTaskData.name = lineDataArry[2];
                    }
                    else
                    {
                        tempTaskData.name = string.Empty;
                    }
                    tempTaskData.require = lineDataArry[9];
                    tempTaskData.awardNum = lineDataArry[8];
                    tempTaskData.reward = lineDataArry[7];
                    tempTaskData.notPropInfo = lineDataArry[6];
                    tempTaskData.value = lineDataArry[5];
                    // valueType is parsed last, so a bad number here still leaves all the string
                    // columns above filled in.
                    tempTaskData.valueType = int.Parse(lineDataArry[4]);
                }
                catch (Exception ex)
                {
                    Debug.Log("taskData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_TaskData.Add(tempTaskData);
            }
        }
    }
    //===================================================================
    // 侍女数据列表
    //===================================================================
    public void ReadMaidData(string TextData)
    {
        // Builds m_Template_MaidData from three integer columns.
        m_Template_MaidData = new List<MaidInfo>();

        using (StringReader readStringData = new StringReader(TextData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                MaidInfo tempMaidData = new MaidInfo();
                try
                {
                    tempMaidData.id = int.Parse(lineDataArry[0]);
                    tempMaidData.zizhi = int.Parse(lineDataArry[1]);
                    tempMaidData.ability = int.Parse(lineDataArry[2]);
                }
                catch (Exception ex)
                {
                    Debug.Log("maidData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_MaidData.Add(tempMaidData);
            }
        }
    }

    //===================================================================
    // 建筑数据列表
    //===================================================================
    public void ReadJianZhuData(string TexData)
    {
        // Builds m_Template_JianZhuData; columns 2 and 4 are not read.
        m_Template_JianZhuData = new List<JianZhu>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                JianZhu tempZhenBaoData = new JianZhu();
                try
                {
                    tempZhenBaoData.ID = int.Parse(lineDataArry[0]);
                    tempZhenBaoData.baseConsume = int.Parse(lineDataArry[3]);
                    // float.Parse uses the current culture, so the decimal separator in this
                    // column must match the device's culture.
                    tempZhenBaoData.value = float.Parse(lineDataArry[5]);
                    tempZhenBaoData.effect = lineDataArry[6];
                    tempZhenBaoData.name = lineDataArry[7];
                    tempZhenBaoData.jzType = int.Parse(lineDataArry[1]);
                }
                catch (Exception ex)
                {
                    Debug.Log("jianzhuData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_JianZhuData.Add(tempZhenBaoData);
            }
        }
    }

    //===================================================================
    // 塔法数据列表
    //===================================================================
    public void ReadTaFaData(string TexData)
    {
        // Builds m_Template_TaFaData; requireLevel and awards stay strings, the two ids after them
        // are parsed as integers.
        m_Template_TaFaData = new List<TaFaInfo>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                TaFaInfo tempTaFaData = new TaFaInfo();
                try
                {
                    tempTaFaData.id = int.Parse(lineDataArry[0]);
                    tempTaFaData.requireLevel = lineDataArry[1];
                    tempTaFaData.tafaName = lineDataArry[2];
                    tempTaFaData.awards = lineDataArry[3];
                    tempTaFaData.daID = int.Parse(lineDataArry[4]);
                    tempTaFaData.zhenbaoID = int.Parse(lineDataArry[5]);
                }
                catch (Exception ex)
                {
                    Debug.Log("tafaData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_TaFaData.Add(tempTaFaData);
            }
        }
    }
    //===================================================================
    // 运势数据列表
    //===================================================================
    public void ReadYunShiData(string TexData)
    {
        // Builds m_Template_YunShiData; limit is the threshold the two value lookups compare
        // against.
        m_Template_YunShiData = new List<YunShi>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                YunShi tempYunShiData = new YunShi();
                try
                {
                    tempYunShiData.ysID = int.Parse(lineDataArry[0]);
                    tempYunShiData.limit = int.Parse(lineDataArry[1]);
                    tempYunShiData.gold = int.Parse(lineDataArry[2]);
                }
                catch (Exception ex)
                {
                    Debug.Log("yunshiData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_YunShiData.Add(tempYunShiData);
            }
        }
    }
    //===================================================================
    // 正战关卡数据列表
    //===================================================================
    public void ReadZhengZhanLevelData(string TexData)
    {
        // Builds m_Template_ZhengZhanLevelData; columns 0, 3 and 5 are skipped, and levelId stays
        // a string because GetZZLevelName compares it as text.
        m_Template_ZhengZhanLevelData = new List<ZhengZhanLevelData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                ZhengZhanLevelData tempzhengzhanData = new ZhengZhanLevelData();
                try
                {
                    tempzhengzhanData.levelId = lineDataArry[1];
                    tempzhengzhanData.cityName = lineDataArry[2];
                    tempzhengzhanData.enemyNum = int.Parse(lineDataArry[4]);
                    tempzhengzhanData.levelName = lineDataArry[6];
                }
                catch (Exception ex)
                {
                    Debug.Log("ZhengZhanLevelData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_ZhengZhanLevelData.Add(tempzhengzhanData);
            }
        }
    }

    //===================================================================
    // 充值列表
    //===================================================================
    public void ReadRechargeData(string TexData)
    {
        // Builds m_Template_RechargeData from four integer columns.
        m_Template_RechargeData = new List<RechargeItem>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                RechargeItem tempRechargeData = new RechargeItem();
                try
                {
                    tempRechargeData.id = int.Parse(lineDataArry[0]);
                    tempRechargeData.money = int.Parse(lineDataArry[1]);
                    tempRechargeData.gold = int.Parse(lineDataArry[2]);
                    tempRechargeData.fujia = int.Parse(lineDataArry[3]);
                }
                catch (Exception ex)
                {
                    Debug.Log("rechargeData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_RechargeData.Add(tempRechargeData);
            }
        }
    }
    //===================================================================
    // 特权列表
    //===================================================================
    public void ReadTeQuanData(string TexData)
    {
        // Builds m_Template_TeQtuanData; levelID is the key used by GetVipLevelInfo, and
        // tequanvalue stays raw text.
        m_Template_TeQtuanData = new List<TeQuanItem>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                TeQuanItem tempTequanData = new TeQuanItem();
                try
                {
                    tempTequanData.levelID = int.Parse(lineDataArry[0]);
                    tempTequanData.tequanvalue = lineDataArry[1];
                    tempTequanData.goldLimit = int.Parse(lineDataArry[2]);
                    tempTequanData.hougongPoint = int.Parse(lineDataArry[3]);
                  
                }
                catch (Exception ex)
                {
                    Debug.Log("tequanData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_TeQtuanData.Add(tempTequanData);
            }
        }
    }
    //===================================================================
    // 妃子任务数据列表
    //===================================================================
    public void ReadFeiZiTaskData(string TexData)
    {
        // Builds m_Template_FeiZiTaskData; column 1 is not read.
        m_Template_FeiZiTaskData = new List<FeiZiTask>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                FeiZiTask tempFeiZiTask = new FeiZiTask();
                try
                {
                    tempFeiZiTask.id = int.Parse(lineDataArry[0]);
                    tempFeiZiTask.reward = int.Parse(lineDataArry[2]);
                    tempFeiZiTask.detail = lineDataArry[3];
                }
                catch (Exception ex)
                {
                    Debug.Log("FeiZiTaskData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_FeiZiTaskData.Add(tempFeiZiTask);
            }
        }
    }
    //===================================================
    // 神仙数据列表
    //===================================================

    public void ReadShenXianData(string TexData)
    {
        // Builds m_Template_ShenXianData: an id, a skill id and two further ids per row.
        m_Template_ShenXianData = new List<ShenXian>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                ShenXian tempShenXianData = new ShenXian();
                try
                {
                    tempShenXianData.id = int.Parse(lineDataArry[0]);
                    tempShenXianData.skillId = int.Parse(lineDataArry[1]);
                    tempShenXianData.xianji_1_Id = int.Parse(lineDataArry[2]);
                    tempShenXianData.xianji_2_Id = int.Parse(lineDataArry[3]);
                }
                catch (Exception ex)
                {
                    Debug.Log("ShenXianData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_ShenXianData.Add(tempShenXianData);
            }
        }
    }
    /// <summary>
    /// Builds m_Template_ShenXianLevelData; each row is one level of one id, which
    /// GetShenXianLevelInfo matches as a pair.
    /// </summary>
    public void ReadShenXianLevelData(string TexData)
    {
        m_Template_ShenXianLevelData = new List<ShenXianInfo>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                ShenXianInfo tempShenXianData = new ShenXianInfo();
                try
                {
                    tempShenXianData.id = int.Parse(lineDataArry[0]);
                    tempShenXianData.level = int.Parse(lineDataArry[1]);
                    tempShenXianData.yuanbao = int.Parse(lineDataArry[2]);
                    tempShenXianData.effect_toUp = lineDataArry[3];
                   
                }
                catch (Exception ex)
                {
                    Debug.Log("ShenXianLevelData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_ShenXianLevelData.Add(tempShenXianData);
            }
        }
    }
    //===================================================
    // 物品基础数据列表
    //===================================================
    public void ReadItemData(string TexData)
    {
        // Builds m_Template_ItemData, the table used by the item lookups and the random item
        // draws.
        m_Template_ItemData = new List<ItemInfo>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                ItemInfo tempItemData = new ItemInfo();
                try
                {
                    tempItemData.id = int.Parse(lineDataArry[0]);
                    tempItemData.name = lineDataArry[1];
                    tempItemData.iconId = int.Parse(lineDataArry[2]);
                    // obj stays a string; GetItemOfObj parses it as an integer on every
                    // comparison.
                    tempItemData.obj = lineDataArry[3];
                    tempItemData.type = int.Parse(lineDataArry[4]);
                    tempItemData.value = lineDataArry[5];
                    // fujia is kept as text; GetItemOfNull and GetItemOfNotNull split the items on
                    // whether it is empty.
                    tempItemData.fujia = lineDataArry[6];
                    tempItemData.consume = int.Parse(lineDataArry[7]);
                    tempItemData.detail = lineDataArry[8];
                }
                catch (Exception ex)
                {
                    Debug.Log("ItemInfoData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_ItemData.Add(tempItemData);
            }
        }
    }


    //===================================================
    // 镇宝基础数据列表
    //===================================================
    public void ReadZhenbaoData(string TexData)
    {
        // Builds m_Template_ZhenBaoData from five columns keyed by zhenbaoID.
        m_Template_ZhenBaoData = new List<ZhenBaoInfo>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                ZhenBaoInfo tempZhenBaoData = new ZhenBaoInfo();
                try
                {
                	tempZhenBaoData.zhenbaoID = int.Parse(lineDataArry[0]);
                	tempZhenBaoData.name = lineDataArry[1];
                    tempZhenBaoData.type = int.Parse(lineDataArry[2]);
                    tempZhenBaoData.jiachengValue = int.Parse(lineDataArry[3]);
                    tempZhenBaoData.detail = lineDataArry[4];

               
                }
                catch (Exception ex)
                {
                    Debug.Log("ZhenbaoData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_ZhenBaoData.Add(tempZhenBaoData);
            }
        }
    }

    //===================================================================
    // 神机数据列表
    //===================================================================
    public void ReadShenjiData(string TexData)
    {
        // Builds m_Template_ShenjiData; columns 2 to 5 are not read.
        m_Template_ShenjiData = new List<ShenjiData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                ShenjiData tempShenjiData = new ShenjiData();
                try
                {
                    tempShenjiData.m_ID = int.Parse(lineDataArry[0]);
                    tempShenjiData.m_ShenjiName = lineDataArry[1];
                    tempShenjiData.m_ShenjiInfo = lineDataArry[6];
                    tempShenjiData.m_ShenjiTime = int.Parse(lineDataArry[7]);
                }
                catch (Exception ex)
                {
                    Debug.Log("ShenjiData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_ShenjiData.Add(tempShenjiData);
            }
        }
    }

    //===================================================
    // 文化数据列表
    //===================================================
    public void ReadCultureData(string TexData)
    {
        // Builds m_Template_CultureData from an id and a name per row.
        this.m_Template_CultureData = new List<Culture>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                Culture temp = new Culture();
                try
                {
                    temp.id = int.Parse(lineDataArry[0]);
                    temp.name = lineDataArry[1];
                }
                catch (Exception ex)
                {
                    Debug.Log("CultureData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_CultureData.Add(temp);
            }
        }
    }
    //===================================================
    // 文化数据列表
    //===================================================
    public void ReadCultureLevelData(string TexData)
    {
        // Builds m_Template_CultureLevelData, one row per culture id and level.
        this.m_Template_CultureLevelData = new List<CultureInfo>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                CultureInfo temp = new CultureInfo();
                try
                {
                    temp.id = int.Parse(lineDataArry[0]);
                    temp.level = int.Parse(lineDataArry[1]);
                    temp.reward_NP = int.Parse(lineDataArry[2]);
                    temp.culture_point = int.Parse(lineDataArry[3]);
                }
                catch (Exception ex)
                {
                    Debug.Log("CultureLevelData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_CultureLevelData.Add(temp);
            }
        }
    }

    /// <summary>
    /// Unlike the other readers, a row reaches a list only when it parses fully and its type is 1,
    /// 2 or 3; any other type is dropped without a log.
    /// </summary>
    public void ReadStatusData(string TexData)
    {
        this.m_Template_Status_Feizi = new List<Status>();
        this.m_Template_Status_Huangzi = new List<Status>();
        this.m_Template_Status_Dachen = new List<Status>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                Status temp = new Status();

                try
                {
                    temp.id = int.Parse(lineDataArry[0]);
                    temp.type = int.Parse(lineDataArry[1]);
                    temp.statusId = int.Parse(lineDataArry[2]);
                    temp.statusName = lineDataArry[3];
                    temp.condition = int.Parse(lineDataArry[4]);
                    temp.reward1 = int.Parse(lineDataArry[5]);
                    temp.reward2 = int.Parse(lineDataArry[6]);
                    temp.limit = int.Parse(lineDataArry[7]);
                    // Type 1 goes to Feizi, 2 to Huangzi and 3 to Dachen, which is the split
                    // GetFeiZiStatus, GetHuangZiStatus and GetDaChenStatus rely on.
                    if (temp.type == 1)
                    {
                        m_Template_Status_Feizi.Add(temp);
                    }
                    else if (temp.type == 2)
                    {
                        m_Template_Status_Huangzi.Add(temp);
                    }
                    else if (temp.type == 3)
                    {
                        m_Template_Status_Dachen.Add(temp);
                    }

                }
                catch (Exception ex)
                {
                    // The add calls sit inside the try, so a row that throws is logged and left
                    // out of all three lists.
                    Debug.Log("StatusData 第:" + index + "行数据有错  " + ex.Message);
                }
            }
        }


    }


    //===================================================
    // 大臣数据列表
    //===================================================
    public void ReadDaChenData(string TexData)
    {
        // Builds m_Template_DaChenData; columns 6 to 8 are not read.
        this.m_Template_DaChenData = new List<DaChen>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                DaChen temp = new DaChen();
                try
                {
                    temp.id = int.Parse(lineDataArry[0]);
                    temp.headId = int.Parse(lineDataArry[1]);
                    temp.name = lineDataArry[2];

                    // Column 3 holds two comma-separated numbers; for example "0,5" gives
                    // isMingJiang false and zhaodouxishu 5, while "1,5" or any non-zero first
                    // number gives true.
                    string[] zhaodouxishuArry = lineDataArry[3].Split(',');
                    if (int.Parse(zhaodouxishuArry[0]) == 0)
                    {
                        temp.isMingJiang = false;
                    }
                    else
                    {
                        temp.isMingJiang = true;
                    }

                    temp.zhaodouxishu = int.Parse(zhaodouxishuArry[1]);
                    temp.detail = lineDataArry[4];
                    temp.speciality = lineDataArry[5];
                    temp.recruitCondition = lineDataArry[9];
                }
                catch (Exception ex)
                {
                    Debug.Log("DaChenData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_DaChenData.Add(temp);
            }
        }

    }


    //===================================================
    // 资质数据列表
    //===================================================
    public void ReadZiZhiData(string TexData)
    {
        // Builds m_Template_ZiZhiData; columns 2 and 3 are skipped.
        this.m_Template_ZiZhiData = new List<ZiZhi>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                ZiZhi temp = new ZiZhi();
                try
                {
                    temp.id = int.Parse(lineDataArry[0]);
                    temp.name = lineDataArry[1];
                    temp.levelLimit = int.Parse(lineDataArry[4]);
                    temp.skillLevel = int.Parse(lineDataArry[5]);
                }
                catch (Exception ex)
                {
                    Debug.Log("ZiZhiData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_ZiZhiData.Add(temp);
            }
        }
    }


    //===================================================
    // 国库数据列表
    //===================================================
    public void ReadGuoKuData(string TexData)
    {
        // Builds m_Template_GuoKuData; the first column is a type, not a unique id.
        m_Template_GuoKuData = new List<GuoKuData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                GuoKuData temp = new GuoKuData();
                try
                {
                    temp.type = int.Parse(lineDataArry[0]);
                    temp.level = int.Parse(lineDataArry[1]);
                    temp.limit = int.Parse(lineDataArry[2]);
                    temp.toUp_money = int.Parse(lineDataArry[3]);
                }
                catch (Exception ex)
                {
                    Debug.Log("GuoKuData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_GuoKuData.Add(temp);
            }
        }
    }

    //===================================================
    // 妃子技能数据列表
    //===================================================
    public void ReadNewSkillData(string TexData)
    {
        // Builds m_Template_newSkillData; column 1 is skipped and value is a culture-dependent
        // float.
        m_Template_newSkillData = new List<skill>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                skill temp = new skill();
                try
                {
                    temp.id = int.Parse(lineDataArry[0]);
                    temp.value = float.Parse(lineDataArry[2]);
                    temp.name = lineDataArry[3];

                    temp.effect = lineDataArry[4];
                }
                catch (Exception ex)
                {
                    Debug.Log("NewSkillData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_newSkillData.Add(temp);
            }
        }
    }
    //=====================================================
    // 妃子天赋表
    //======================================================

    public void ReadFeiZiAbilityData(string TexData)
    {
        // Builds m_Template_FeiZiAbilityData with four skill ids per row; unlockValue stays raw
        // text.
        m_Template_FeiZiAbilityData = new List<FeiZiAbility>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                string[] lineDataArry = line.Split('\t');
                FeiZiAbility temp = new FeiZiAbility();
                try
                {
                    temp.headId = int.Parse(lineDataArry[0]);
                    temp.detail = lineDataArry[1];

                    temp.skill1 = int.Parse(lineDataArry[2]);
                                    
                    temp.skill2 = int.Parse(lineDataArry[3]);

                    temp.skill3 = int.Parse(lineDataArry[4]);

                    temp.skill4 = int.Parse(lineDataArry[5]);

                    temp.unlockValue = lineDataArry[6];
                    temp.name = lineDataArry[7];
                }
                catch (Exception ex)
                {
                    Debug.Log("FeiZiAbilityData 第:" + index + "行数据有错  " + ex.Message);
                }

                m_Template_FeiZiAbilityData.Add(temp);
            }
        }
    }

    //=======================================================
    // 成就数据
    //========================================================
    public Systhesis GetSysthesisInfo(int id)
    {
        // Returns the first entry whose sysID equals id, or null; needs ReadSysthesisData to have
        // run first.
        for (int i = 0; i < m_Systhesis.Count; i++)
        {
            if (id == m_Systhesis[i].sysID)
            {
                return m_Systhesis[i];
            }
        }
        return null;
    }



    /// <summary>
    /// Compares ids as strings with ordinal equality, so "01" and "1" are different keys.
    /// </summary>
    public Achievement GetAchieveInfo(string id)
    {
        for (int i = 0; i < m_Achievement.Count; i++)
        {
            if (m_Achievement[i].id.Equals(id))
            {
                return m_Achievement[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Treats ids shorter than three characters as main achievements; for example "5" and "12"
    /// qualify, "101" does not.
    /// </summary>
    public List<Achievement> GetMainAchieve()
    {
        List<Achievement> temp = new List<Achievement>();

        for (int i = 0; i < m_Achievement.Count; i++)
        {
            if (m_Achievement[i].id.Length < 3)
            {
                temp.Add(m_Achievement[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Collects entries with ids of three or more characters whose GetMainId equals mainID.
    /// </summary>
    public List<Achievement> GetChildAchieve(int mainID)
    {
        List<Achievement> temp = new List<Achievement>();

        for (int i = 0; i < m_Achievement.Count; i++)
        {
            // Stops at the first entry whose main id is larger, so it only finds every child when
            // the table is sorted by main id.
            if (m_Achievement[i].GetMainId() > mainID)
            {
                break;
            }


            if (m_Achievement[i].id.Length >= 3 && m_Achievement[i].GetMainId() == mainID)
            {
                temp.Add(m_Achievement[i]);
            }
        }
        return temp;
    }
    //=======================================================
    //妃子初次遇见数据
    //========================================================
    public Lmfb GetLmfbData(int id)
    {
        // Returns the first Lmfb with a matching id, or null.
        for (int i = 0; i < m_Lmfb.Count; i++)   
        {
            if (id == m_Lmfb[i].id)
            {
                return m_Lmfb[i];
            }
        }
        return null;
    }
    //=======================================================
    //签到信息
    //========================================================
    public List<QdAward> GetQdAwardDataForType(int type)
    {
        // Returns every row of the given type in table order; an unknown type gives an empty list.
        List<QdAward> temp = new List<QdAward>();

        for (int i = 0; i < m_Template_QdAwardData.Count; i++)
        {
            if (type == m_Template_QdAwardData[i].type)
            {
                temp.Add(m_Template_QdAwardData[i]);
            }
        }
        return temp;
    }
    /// <summary>
    /// Both id and type must match, since the same id can repeat under different types.
    /// </summary>
    public QdAward GetQdAwardData(int id,int type)
    {
        for (int i = 0; i < m_Template_QdAwardData.Count; i++)
        {
            if (id == m_Template_QdAwardData[i].id && type == m_Template_QdAwardData[i].type)
            {
                return m_Template_QdAwardData[i];
            }
        }
        return null;
    }
    //=======================================================
    //千文信息
    //========================================================
    public QianWen GetQianWenData(int id)
    {
        // Returns the first QianWen with a matching id, or null.
        for (int i = 0; i < m_Template_QianWenData.Count; i++)
        {
            if (id == m_Template_QianWenData[i].id)
            {
                return m_Template_QianWenData[i];
            }
        }
        return null;
    }
    //===================================================
    // 获取没有附加属性的物品
    //===================================================
    public List<ItemInfo> GetItemOfNull()
    {
        // Keeps items whose fujia column was empty.
        List<ItemInfo> temp = new List<ItemInfo>(); 
        for (int i = 0; i < m_Template_ItemData.Count; i++)
        {
            if(m_Template_ItemData[i].fujia.Equals(string.Empty))
            {
                temp.Add(m_Template_ItemData[i]);
            }
        }
        return temp;
    }


    /// <summary>
    /// Keeps the items GetItemOfNull leaves out, so the two lists together cover the whole item
    /// table.
    /// </summary>
    public List<ItemInfo> GetItemOfNotNull()
    {
        List<ItemInfo> temp = new List<ItemInfo>(); 
        for (int i = 0; i < m_Template_ItemData.Count; i++)
        {
            if(!m_Template_ItemData[i].fujia.Equals(string.Empty))
            {
                temp.Add(m_Template_ItemData[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Gathers all rows whose level equals tye and returns one of them at random.
    /// </summary>
    public LSSX GetLssxInfoOfTypeRandom(int tye)
    {
        List<LSSX> temp = new List<LSSX>();

        for (int i = 0; i < m_LssxInfo.Count; i++)
        {
            if(tye == m_LssxInfo[i].level)
            {
                temp.Add(m_LssxInfo[i]);
            }
        }
        // With no matching rows, Range(0, 0) returns 0 and temp[0] throws, so callers must pass a
        // level that has at least one row.
        int index = UnityEngine.Random.Range(0, temp.Count);

        return temp[index];
    }
   //===================================================
   // 根据物品类型获取物品
   //===================================================
    public List<ItemInfo> GetItemOfObj(int obj)
    {
        // Returns the items whose obj column, read as an integer, equals obj.
        List<ItemInfo> temp = new List<ItemInfo>(); 
        for (int i = 0; i < m_Template_ItemData.Count; i++)
        {
            // Parses obj for every item on each call; an item whose obj is not a number makes this
            // throw FormatException.
            if(obj == int.Parse(m_Template_ItemData[i].obj))
            {
                temp.Add(m_Template_ItemData[i]);
            }
        }
        return temp;
    }

    //=======================================================
    //商城物品数据
    //========================================================
    public List<Goods> GetGoosListForType(int type)
    {
        // Returns every goods row of the given type in table order.
        List<Goods> temp = new List<Goods>();

        for (int i = 0; i < m_Template_GoodsData.Count; i++)
        {
            if (type == m_Template_GoodsData[i].type)
            {
                temp.Add(m_Template_GoodsData[i]);
            }
        }
        return temp;
    }
    //=======================================================
    //任务数据
    //========================================================
    public List<TaskInfo> GetTaskInfoForType(int type)
    {
        // Returns every task of the given type in table order.
        List<TaskInfo> temp = new List<TaskInfo>();

        for (int i = 0; i < m_Template_TaskData.Count; i++)
        {
            if (type == m_Template_TaskData[i].type)
            {
                temp.Add(m_Template_TaskData[i]);
            }
        }
        return temp;
    }

    /// <summary>
    /// Keeps scanning after a match, so the last matching task wins; with no match the result is a
    /// fresh TaskInfo rather than null.
    /// </summary>
    public TaskInfo GetTaskInfoForId(int id)
    {
        TaskInfo temp = new TaskInfo();

        for (int i = 0; i < m_Template_TaskData.Count; i++)
        {
            if (id == m_Template_TaskData[i].id)
            {
                temp = m_Template_TaskData[i];
            }
        }
        return temp;
    }
    //========================================================
    //侍女数据
    //========================================================
    public MaidInfo GetMaidData(int id)
    {
        // Returns the first maid with a matching id, or null.
        for (int i = 0; i < m_Template_MaidData.Count; i++)
         {
                                 
            if (id == m_Template_MaidData[i].id)
            {
                return m_Template_MaidData[i];
            }
            
        }
        return null;
    }

    //==========================================================
    // 建筑数据
    //==========================================================
    public JianZhu GetJianZhuInfo(int ID)
    {
        // Returns the first building with a matching ID, or null.
        for(int i=0;i<m_Template_JianZhuData.Count;i++)
        {
            if(ID == m_Template_JianZhuData[i].ID)
            {
                return m_Template_JianZhuData[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Returns all buildings whose jzType matches, in table order.
    /// </summary>
    public List<JianZhu> GetJianZhuInfoOfType(int type)
    {
        List<JianZhu> temp = new List<JianZhu>();
        for(int i=0;i<m_Template_JianZhuData.Count;i++)
        {
            if(type == m_Template_JianZhuData[i].jzType)
            {
                temp.Add(m_Template_JianZhuData[i]);
            }
        }
        return temp;
    }

    //获取关卡名称
    public ZhengZhanLevelData GetZZLevelName(string levelID)
    {
        // Despite the name, returns the whole level record whose levelId equals levelID as a
        // string, or null.
        for(int i=0;i<m_Template_ZhengZhanLevelData.Count;i++)
        {

            if(levelID == m_Template_ZhengZhanLevelData[i].levelId)
            {
                return m_Template_ZhengZhanLevelData[i];
            }

        }
        return null;
    }
    //根据threshold获取运势信息

    public YunShi GetYunShiDataForValue(int curYunShi)
    {
        // Scans rows from the last to the first looking for the band that holds curYunShi; with an
        // empty table the loop never runs and null comes back for any input.
        for (int i = m_Template_YunShiData.Count - 1; i >= 0; i--)
        {
            // A value of 0 yields null as soon as the loop body runs.
            if (curYunShi == 0)
            {
                return null;
            }
            else
            {
                // Any value up to 10, including negatives, maps to row 0.
                if (curYunShi <= 10)
                {
                    return m_Template_YunShiData[0];
                }
                else if (curYunShi == 100)
                {

                    // Exactly 100 maps to row 9 whatever the table's length.
                    return m_Template_YunShiData[9];
                }
                else if (curYunShi > m_Template_YunShiData[i].limit && curYunShi <= m_Template_YunShiData[i+1].limit)
                {

                    // Otherwise row i wins when limit[i] < value <= limit[i+1]; for example with
                    // limits 10, 20 and 30 in rows 0 to 2, a value of 25 picks row 1 and a value
                    // of 20 picks row 0.
                    return m_Template_YunShiData[i];
                }
            }
            
        }
        return null;
    }
    /// <summary>
    /// Same special cases as GetYunShiDataForValue, but bands are closed at the bottom: row i wins
    /// when limit[i] &lt;= value &lt; limit[i+1], so with limits 10, 20 and 30 a value of 20 picks
    /// row 1 here rather than row 0.
    /// </summary>
    public YunShi GetZzYunShiDataForValue(int curYunShi)
    {
        for (int i = m_Template_YunShiData.Count - 1; i >= 0; i--)
        {
            if (curYunShi == 0)
            {
                return null;
            }
            else
            {
                if (curYunShi <= 10)
                {
                    return m_Template_YunShiData[0];
                }
                else if (curYunShi == 100)
                {

                    return m_Template_YunShiData[9];
                }
                else if (curYunShi >= m_Template_YunShiData[i].limit && curYunShi < m_Template_YunShiData[i+1].limit)
                {

                    return m_Template_YunShiData[i];
                }
            }

        }
        return null;
    }
    /// <summary>
    /// Looks up a fortune row directly by ysID instead of by threshold.
    /// </summary>
    public YunShi GetYunShiDataForId(int id)
    {
        for (int i = 0; i < m_Template_YunShiData.Count; i++)
        {

            if (id == m_Template_YunShiData[i].ysID)
            {
                return m_Template_YunShiData[i];
            }

        }
        return null;
    }

    //==========================================================
    // 塔法数据
    //==========================================================
    public TaFaInfo GetTaFaInfo(int ID)
    {
        // Returns the first TaFaInfo with a matching id, or null.
        for(int i=0;i<m_Template_TaFaData.Count;i++)
        {
            if(ID == m_Template_TaFaData[i].id)
            {
                return m_Template_TaFaData[i];
            }
        }

        return null;
    }


    //==========================================================
    // VIP信息
    //==========================================================
    public TeQuanItem GetVipLevelInfo(int id)
    {
        // Matches on levelID, so id here is a level number, not a row index.
        for (int i = 0; i < m_Template_TeQtuanData.Count; i++)
        {

            if (id == m_Template_TeQtuanData[i].levelID)
            {
                return m_Template_TeQtuanData[i];
            }

        }
        return null;
    }

    //==========================================================
    // 妃子任务信息
    //==========================================================
    public FeiZiTask GetFeiZiTaskInfo(int id)
    {
        // Returns the first FeiZiTask with a matching id, or null.
        for (int i = 0; i < m_Template_FeiZiTaskData.Count; i++)
        {

            if (id == m_Template_FeiZiTaskData[i].id)
            {
                return m_Template_FeiZiTaskData[i];
            }

        }
        return null;
    }

    /// <summary>
    /// Returns num distinct item ids, boxed in an ArrayList, drawn at random from the item table.
    /// </summary>
    public ArrayList GetItemForRandom(int num)
    {
        ArrayList list = new ArrayList();
        while (num > 0)
        {
            bool canAdd = true;
            // Each try draws any item; a repeat of an id already taken is thrown away without
            // decrementing num.
            int index = UnityEngine.Random.Range(0, m_Template_ItemData.Count);
            for (int j = 0; j < list.Count; j++)
            {
                // Because only new ids count, the loop ends only if num does not exceed the number
                // of distinct item ids.
                if (m_Template_ItemData[index].id == (int)list[j])
                {
                    canAdd = false;
                    break;
                }
            }
            if (canAdd)
            {
                list.Add(m_Template_ItemData[index].id);
                num--;
            }
        }
        return list;
    }
    //===================================================
    // 铁匠铺物品信息
    //===================================================
    public NaGongData GetCurNaGongInfo(int id)
    {
        // Returns the first smithy row whose id matches, or null.
        NaGongData temp = null;
        for (int i = 0; i < m_NaGongInfo.Count; i++)
        {
            if(id == m_NaGongInfo[i].id)
            {
                temp = m_NaGongInfo[i];
                break;
            }
        }
        return temp;

    }
    /// <summary>
    /// Shuffles the array in place by swapping each position with a random position; the caller
    /// sees the new order because the array itself is changed.
    /// </summary>
    void arrrandom(int[] temp)
    {
        int[] p = temp;//待检测的数组    
        int k = 0, t = 0;

        for (int i = 0; i < p.Length; i++)
        {
            // k can equal i, in which case that position is left as it is.
            k = UnityEngine.Random.Range(0, p.Length);
            if (k != i)
            {
                t = p[i];
                p[i] = p[k];
                p[k] = t;
            }

        }
        temp = p;
    }

    /// <summary>
    /// Builds the reward list for one smithy row; each PairData gets m_First as a category (1, 2 or
    /// 3) and m_Second as the id for that category, and a null row gives an empty list.
    /// </summary>
    public List<PairData> GetCurNaGongItemInfo(NaGongData temp)
    {
        List<PairData> list = new List<PairData>();

        if (temp != null)
        {
            // Shuffles the stored row's array, so the slot order both in the result and in
            // m_NaGongInfo differs on each call.
            arrrandom(temp.itemInfo);

            // If any slot holds 0x4e25, the twelve rewards are instead drawn at random, with
            // repeats, from the row's other values.
            if (AllExtract(temp))
            {
                ArrayList list3 = new ArrayList();
                for (int i = 0; i < temp.itemInfo.Length; i++)
                {
                    // 20005 is the same number as 0x4e25, so this drops the trigger value itself
                    // from the pool.
                    if (temp.itemInfo[i] != 20005)
                    {
                        list3.Add(temp.itemInfo[i]);
                    }
                }
                // The pool must hold at least one value, or the draw in ExtractInfoForNaGong
                // indexes an empty list.
                list = this.ExtractInfoForNaGong(list3, 12);
            }
            else
            {
                for (int j = 0; j < temp.itemInfo.Length; j++)
                {
                    PairData item = new PairData();
                    // Slots 0x4e22 to 0x4e24 become category 3; subtracting 0x4e20 gives 2, 3 or
                    // 4, the type ExtractZhenBaoInfo expects.
                    if (((temp.itemInfo[j] == 0x4e22) || (temp.itemInfo[j] == 0x4e23)) || (temp.itemInfo[j] == 0x4e24))
                    {
                        item.m_First = 3;
                        item.m_Second = this.ExtractZhenBaoInfo(temp.itemInfo[j] - 0x4e20);
                    }
                    else if (temp.itemInfo[j] == 0x4e20)
                    {
                        item.m_First = 2;
                        // Slot value 0x4e20 becomes category 2 with one tag drawn by ExtractFeiZi,
                        // which reads the player's concubine list from GameMain.
                        item.m_Second = (int)this.ExtractFeiZi(1)[0];
                    }
                    else
                    {
                        // Any other value is passed through unchanged as category 1 with the raw
                        // slot value.
                        item.m_First = 1;
                        item.m_Second = temp.itemInfo[j];
                    }
                    list.Add(item);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// True as soon as one slot equals 0x4e25; this switches GetCurNaGongItemInfo to random
    /// drawing.
    /// </summary>
    public bool AllExtract(NaGongData temp)
    {
        for (int i = 0; i < temp.itemInfo.Length; i++)
        {
            if (temp.itemInfo[i] == 0x4e25)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns one of four ids spaced four apart that share the type's remainder modulo 4: type 2
    /// gives 2, 6, 10 or 14, type 3 gives 3, 7, 11 or 15, type 4 gives 4, 8, 12 or 16.
    /// </summary>
    public int ExtractZhenBaoInfo(int type)
    {
        int[] numArray = new int[4];
        if (type == 2)
        {
            numArray[0] = 2;
            numArray[1] = 6;
            numArray[2] = 10;
            numArray[3] = 14;
        }
        else if (type == 3)
        {
            numArray[0] = 3;
            numArray[1] = 7;
            numArray[2] = 11;
            numArray[3] = 15;
        }
        else if (type == 4)
        {
            numArray[0] = 4;
            numArray[1] = 8;
            numArray[2] = 12;
            numArray[3] = 0x10;
        }
        // Range(0, 4) yields 0 to 3; for any type other than 2, 3 or 4 the array stays all zeros
        // and the result is 0.
        int index = UnityEngine.Random.Range(0, 4);
        return numArray[index];
    }

    /// <summary>
    /// Makes num reward pairs, each from a value picked at random from list, mapped to categories
    /// exactly as in GetCurNaGongItemInfo.
    /// </summary>
    public List<PairData> ExtractInfoForNaGong(ArrayList list, int num)
    {
        List<PairData> list2 = new List<PairData>();
        while (num > 0)
        {
            // Picks with replacement, so the same pool value can produce several rewards, and num
            // is always reached.
            int index = UnityEngine.Random.Range(0, list.Count);
            PairData item = new PairData();
            int num3 = (int)list[index];
            if (((num3 == 0x4e22) || (num3 == 0x4e23)) || (num3 == 0x4e24))
            {
                item.m_First = 3;
                item.m_Second = this.ExtractZhenBaoInfo(num3 - 0x4e20);
            }
            else if (num3 == 0x4e20)
            {
                item.m_First = 2;
                item.m_Second = (int)this.ExtractFeiZi(1)[0];
            }
            else
            {
                item.m_First = 1;
                item.m_Second = num3;
            }
            list2.Add(item);
            num--;
        }
        return list2;
    }

    //===================================================
    // 随机抽取几种物品
    //===================================================
    public ArrayList ExtractItem(int num)
    {
        // Same draw as GetItemForRandom: num distinct item ids, with repeats discarded, so num
        // must not exceed the number of distinct ids.
        ArrayList list = new ArrayList();
        while (num > 0)
        {
            bool canAdd = true;
            int index = UnityEngine.Random.Range(0, m_Template_ItemData.Count);
            for (int j = 0; j < list.Count; j++)
            {
                if (m_Template_ItemData[index].id == (int)list[j])
                {
                    canAdd = false;
                    break;
                }
            }
            if (canAdd)
            {
                list.Add(m_Template_ItemData[index].id);
                num--;
            }
        }
        return list;
    }

    /// <summary>
    /// Builds a pool of concubine tags and returns num of them picked at random.
    /// </summary>
    public ArrayList ExtractFeiZi(int num)
    {
        ArrayList list = new ArrayList();
        ArrayList list2 = new ArrayList();
        // The pool starts with these sixteen fixed tags.
        int[] array = new int[] {1,2,3,5,7,8,21,11,14,15,17,19,23,26,28,20 };
        for (int i = 0; i < array.Length; i++)
        {
            list2.Add(array[i]);
        }
        // Then each TagID from the player's list is appended unless the pool already holds it,
        // compared by integer value.
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            bool canAdd = true;

            for (int j = 0; j < list2.Count; j++)
            {
                if (GameMain.GetInstance().Me.m_feiziList[i].TagID == (int)list2[j])
                {
                    canAdd = false;
                    break;
                }

            }
            if (canAdd)
            {
                list2.Add(GameMain.GetInstance().Me.m_feiziList[i].TagID);
            }
        }
        // Draws from the pool until num entries have been added, checking each draw against the
        // entries already taken before adding it.
        while (num > 0)
        {
            bool canAdd = true;
            int index = UnityEngine.Random.Range(0, list2.Count);
            for (int j = 0; j < list.Count; j++)
            {
                if (list2[index] == list[j])
                {
                    canAdd = false;
                    break;
                }
            }
            if (canAdd)
            {
                list.Add(list2[index]);
                num--;
            }
        }
        return list;

    }

    //===============================================================
    //获取物品详细
    //===============================================================
    public ItemInfo GetItemInfo(int itemId)
    {
        // Returns the first item with a matching id, or null.
        for (int i = 0; i<m_Template_ItemData.Count; i++)
        {
            if (itemId == m_Template_ItemData[i].id)
            {
                return m_Template_ItemData[i];

            }
        }
        return null;
    }
    //===============================================================
    //获取镇宝信息详细
    //===============================================================
    public ZhenBaoInfo GetZhenbaoInfo(int zhenbaoId)
    {

        // Returns the first treasure with a matching zhenbaoID, or null.
        for (int i = 0; i < m_Template_ZhenBaoData.Count; i++)
        {
            if (zhenbaoId == m_Template_ZhenBaoData[i].zhenbaoID)
            {
                return m_Template_ZhenBaoData[i];

            }
        }
        return null;
    }
    //===============================================================
    //获取文化详细
    //===============================================================
    public CultureInfo GetCultureInfo(int cultureId, int level)
    {
        // Both the culture id and the level must match; a missing level gives null.
        for (int i = 0; i < m_Template_CultureLevelData.Count; i++)
        {
            if (cultureId == m_Template_CultureLevelData[i].id && level == m_Template_CultureLevelData[i].level)
            {
                return m_Template_CultureLevelData[i];

            }
        }
        return null;
    }

    //===================================================================
    // 神仙信息详细 
    //===================================================================
    public ShenXianInfo GetShenXianLevelInfo(int shenxianId, int level)
    {
        // Both the id and the level must match; a missing level gives null.
        for (int i = 0; i < m_Template_ShenXianLevelData.Count; i++)
        {
            if (shenxianId == m_Template_ShenXianLevelData[i].id && level == m_Template_ShenXianLevelData[i].level)
            {
                return m_Template_ShenXianLevelData[i];

            }
        }
        return null;
    }

    //===================================================================
    // 神仙信息 
    //===================================================================
    public ShenXian GetShenXianInfo(int shenxianId)
    {
        // Returns the first ShenXian whose id matches, or null.
        for (int i = 0; i < m_Template_ShenXianData.Count; i++)
        {
            if (shenxianId == m_Template_ShenXianData[i].id)
            {
                return m_Template_ShenXianData[i];

            }
        }
        return null;
    }

    //============================================================================
    //妃子天赋信息
    //============================================================================
    public FeiZiAbility GetFeiZiAbility(int headID)
    {
        // Searched by headId, the key read from column 0 of that table.
        for (int i = 0; i < m_Template_FeiZiAbilityData.Count; i++)
        {
            if (headID == m_Template_FeiZiAbilityData[i].headId)
            {
                return m_Template_FeiZiAbilityData[i];

            }
        }
        return null;
    }
    //===================================================================
    // 妃位状态
    //===================================================================
    public Status GetFeiZiStatus(int feiwei)
    {
        // Searches only the type 1 rows that ReadStatusData put in this list, by statusId.
        for (int i = 0; i < m_Template_Status_Feizi.Count; i++)
        {
            if (feiwei == m_Template_Status_Feizi[i].statusId)
            {
                return m_Template_Status_Feizi[i];

            }
        }
        return null;
    }
    //===================================================================
    // 皇子状态
    //===================================================================
    public Status GetHuangZiStatus(int feiwei)
    {
        // Searches only the type 2 rows, by statusId.
        for (int i = 0; i < m_Template_Status_Huangzi.Count; i++)
        {
            if (feiwei == m_Template_Status_Huangzi[i].statusId)
            {
                return m_Template_Status_Huangzi[i];

            }
        }
        return null;
    }

    //===================================================================
    // 官职状态
    //===================================================================
    public Status GetDaChenStatus(int guanzhi)
    {
        // Searches only the type 3 rows, by statusId.
        for (int i = 0; i < m_Template_Status_Dachen.Count; i++)
        {
            if (guanzhi == m_Template_Status_Dachen[i].statusId)
            {
                return m_Template_Status_Dachen[i];

            }
        }
        return null;
    }

    //===================================================================
    // 技能信息
    //===================================================================
    public  skill GetSkillInfo(int skillID)
    {
        // Returns the first skill with a matching id, or null.
        for (int i = 0; i < m_Template_newSkillData.Count; i++)
        {
            if (skillID == m_Template_newSkillData[i].id)
            {
                return m_Template_newSkillData[i];

            }
        }

        return null;
    }

    //===============================================
    // 资质
    //===============================================
    public string GetZiZhiName(int id)
    {
        // Returns the name for the id, or null when absent.
        for(int i=0;i<m_Template_ZiZhiData.Count;i++)
        {
            if(id == m_Template_ZiZhiData[i].id)
            {
                return m_Template_ZiZhiData[i].name;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns 0 when the id is absent, which a caller cannot tell from a stored 0.
    /// </summary>
    public int GetZiZhiSkillLevel(int id)
    {
        for (int i = 0; i < m_Template_ZiZhiData.Count; i++)
        {
            if (id == m_Template_ZiZhiData[i].id)
            {
                return m_Template_ZiZhiData[i].skillLevel;
            }
        }

        return 0;
    }

    /// <summary>
    /// Also returns 0 for an absent id.
    /// </summary>
    public int GetZiZhiLimitLevel(int id)
    {
        for (int i = 0; i < m_Template_ZiZhiData.Count; i++)
        {
            if (id == m_Template_ZiZhiData[i].id)
            {
                return m_Template_ZiZhiData[i].levelLimit;
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns the gift packs whose time window holds the current local time: one whose start
    /// equals now is included, one whose end equals now is not.
    /// </summary>
    public List<HdLiBao> GetHuoDongInfo()
    {
        List<HdLiBao> temp = new List<HdLiBao>();

        for (int i = 0; i < m_LbInfo.Count; i++)
        {
            HdLiBao huodong = m_LbInfo[i];
            // DateTime.Parse reads the strings in the current culture and throws if a row's time
            // is missing or unreadable, which stops the whole scan.
            DateTime startTime = DateTime.Parse(huodong.startTime);
            DateTime endTime = DateTime.Parse(huodong.endTime);
            DateTime nowTime = DateTime.Now;

            TimeSpan span1 = nowTime - startTime;
            TimeSpan span2 = endTime - nowTime;

            if (span1.TotalSeconds >= 0)
            {
                if (span2.TotalSeconds > 0)
                {
                    temp.Add(huodong);
                }
            }
        }

        return temp;
    }

    /// <summary>
    /// Returns the first gift pack with a matching id, or null.
    /// </summary>
    public HdLiBao GetHuoDongInfoForID(int ID)
    {
        List<HdLiBao> temp = new List<HdLiBao>();

        for (int i = 0; i < m_LbInfo.Count; i++)
        {
            if (ID == m_LbInfo[i].id)
            {
                return m_LbInfo[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Matches both id and the flag, so the same id can exist once with each flag value.
    /// </summary>
    public DaChen GetDaChenInfo(bool isMingJiang, int dachenId)
    {
        for (int i = 0; i < m_Template_DaChenData.Count; i++)
        {
            if (dachenId == m_Template_DaChenData[i].id && isMingJiang == m_Template_DaChenData[i].isMingJiang)
            {
                return m_Template_DaChenData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Ignores the flag and returns the first row with the id.
    /// </summary>
    public DaChen GetDaChenInfo(int dachenId)
    {
        for (int i = 0; i < m_Template_DaChenData.Count; i++)
        {
            if (dachenId == m_Template_DaChenData[i].id)
            {
                return m_Template_DaChenData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns every row whose isMingJiang flag is false.
    /// </summary>
    public List<DaChen> GetDaChenInfoForMingChen()
    {
        List<DaChen> temp = new List<DaChen>();

        for (int i = 0; i < m_Template_DaChenData.Count; i++)
        {
            if (!m_Template_DaChenData[i].isMingJiang)
            {
                temp.Add(m_Template_DaChenData[i]);
            }
        }

        return temp;
    }

    /// <summary>
    /// Narrows the false-flag rows to ids 7 to 15 inclusive.
    /// </summary>
    public List<DaChen> GetDaChenZMInfoForMingChen()
    {
        List<DaChen> temp = new List<DaChen>();

        for (int i = 0; i < m_Template_DaChenData.Count; i++)
        {
            if (!m_Template_DaChenData[i].isMingJiang && m_Template_DaChenData[i].id>=7&& m_Template_DaChenData[i].id <=15)
            {
                temp.Add(m_Template_DaChenData[i]);
            }
        }

        return temp;
    }

    /// <summary>
    /// Narrows the false-flag rows to ids 36 to 38 inclusive.
    /// </summary>
    public List<DaChen> GetDaChenLmDuiHuanInfoForMingChen()
    {
        List<DaChen> temp = new List<DaChen>();

        for (int i = 0; i < m_Template_DaChenData.Count; i++)
        {
            if (!m_Template_DaChenData[i].isMingJiang && m_Template_DaChenData[i].id >= 36 && m_Template_DaChenData[i].id <= 38)
            {
                temp.Add(m_Template_DaChenData[i]);
            }
        }

        return temp;
    }


    //===================================================================
    // 品质进阶
    //===================================================================
    public void ReadCardAdvancedData(string TexData)
    {
        // This reader and the card, level, boss, evolution, mini-game, user, skill and icon
        // readers below except ReadCardData have no try block, so a bad row throws out of the
        // method and leaves the list holding only the rows before it.
        this.m_TempLate_CardAdvanced = new List<CardAdvancedData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();

            while ((line = readStringData.ReadLine()) != null)
            {
                String[] lineDataArry = line.Split('\t');
                CardAdvancedData temp = new CardAdvancedData();
                // Quality, star level and level together form the key that the GetCard... getters
                // below match on.
                temp.m_Quality = int.Parse(lineDataArry[0]);
                temp.m_StarLev = int.Parse(lineDataArry[1]);
                temp.m_Level = int.Parse(lineDataArry[2]);
                temp.m_UpLevExp = int.Parse(lineDataArry[3]);
                temp.m_FuseExp = int.Parse(lineDataArry[4]);
                temp.m_SellPrice = int.Parse(lineDataArry[5]);
                temp.m_Salary = int.Parse(lineDataArry[6]);
                temp.m_FuseMoney = int.Parse(lineDataArry[7]);
                this.m_TempLate_CardAdvanced.Add(temp);
            }
        }
    }

    //获取当前等级卡牌的卖出价格
    public int GetCardSellPrice(int StarLev, int Quelity, int Lev)
    {

        // Returns the sell price for the matching quality, star level and level, or 0 when no row
        // matches.
        for (int i = 0; i < m_TempLate_CardAdvanced.Count; i++)
        {
            if (StarLev == m_TempLate_CardAdvanced[i].m_StarLev
                 && Quelity == m_TempLate_CardAdvanced[i].m_Quality
                 && Lev == m_TempLate_CardAdvanced[i].m_Level)
            {
                return m_TempLate_CardAdvanced[i].m_SellPrice;
            }
        }
        return 0;
    }

    //获取当前等级卡牌的升级时需要的经验
    public int GetCardUpLevelExp(int StarLev, int Quelity, int Lev)
    {
        // Same key; returns the experience needed to level up, or 0.
        for (int i = 0; i < m_TempLate_CardAdvanced.Count; i++)
        {
            if (StarLev == m_TempLate_CardAdvanced[i].m_StarLev
                 && Quelity == m_TempLate_CardAdvanced[i].m_Quality
                 && Lev == m_TempLate_CardAdvanced[i].m_Level)
            {
                return m_TempLate_CardAdvanced[i].m_UpLevExp;
            }
        }
        return 0;
    }

    //获取当前等级卡牌的献祭共吸
    public int GetCardFuseExp(int StarLev, int Quelity, int Lev)
    {
        // Same key; returns the fuse experience, or 0.
        for (int i = 0; i < m_TempLate_CardAdvanced.Count; i++)
        {
            if (StarLev == m_TempLate_CardAdvanced[i].m_StarLev
                 && Quelity == m_TempLate_CardAdvanced[i].m_Quality
                 && Lev == m_TempLate_CardAdvanced[i].m_Level)
            {
                return m_TempLate_CardAdvanced[i].m_FuseExp;
            }
        }
        return 0;
    }

    //获取当前等级卡牌的价格
    public int GetCardSalary(int StarLev, int Quelity, int Lev)
    {
        // Same key; returns the salary, or 0.
        for (int i = 0; i < m_TempLate_CardAdvanced.Count; i++)
        {
            if (StarLev == m_TempLate_CardAdvanced[i].m_StarLev
                 && Quelity == m_TempLate_CardAdvanced[i].m_Quality
                 && Lev == m_TempLate_CardAdvanced[i].m_Level)
            {
                return m_TempLate_CardAdvanced[i].m_Salary;
            }
        }
        return 0;
    }
    //获取当前等级卡牌和成材料获取需要的金钱
    public int GetCardFuseNeedMoney(int StarLev, int Quelity, int Lev)
    {
        // Same key; returns the fuse money, or 0.
        for (int i = 0; i < m_TempLate_CardAdvanced.Count; i++)
        {
            if (StarLev == m_TempLate_CardAdvanced[i].m_StarLev
                 && Quelity == m_TempLate_CardAdvanced[i].m_Quality
                 && Lev == m_TempLate_CardAdvanced[i].m_Level)
            {
                return m_TempLate_CardAdvanced[i].m_FuseMoney;
            }
        }
        return 0;
    }

    //========================================================================
    //关卡数据
    //========================================================================
    public void ReadLevelData(string TxtData)
    {
        // Builds m_TempLate_LevelData; several columns hold '|'-separated lists appended into the
        // record's lists.
        this.m_TempLate_LevelData = new List<LevelData>();

        using (StringReader readStringData = new StringReader(TxtData))
        {
            string line = readStringData.ReadLine();

            while ((line = readStringData.ReadLine()) != null)
            {
                String[] lineDataArry = line.Split('\t');
                LevelData temp = new LevelData();
                temp.m_LevelId = lineDataArry[0];
                temp.m_LevelName = lineDataArry[1];
                // Column 2 is split on '|' and kept as strings; a column without '|' gives a
                // one-item list.
                String[] splitDaraTemp = lineDataArry[2].Split('|');
                for (int i = 0; i < splitDaraTemp.Length; i++)
                {
                    temp.m_UnlockRequest.Add(splitDaraTemp[i]);
                }
                temp.m_AwardExp = int.Parse(lineDataArry[3]);
                // Column 4 holds a range such as "100-200", giving a minimum of 100 and a maximum
                // of 200.
                temp.m_MinAwardMoney = int.Parse(lineDataArry[4].Split('-')[0]);
                temp.m_MaxAwardMonry = int.Parse(lineDataArry[4].Split('-')[1]);
                temp.m_NeedEnergy = int.Parse(lineDataArry[5]);
                temp.m_AwardComplateValue = int.Parse(lineDataArry[6]);
                temp.m_BossTeamID = int.Parse(lineDataArry[7]);
                temp.m_CardAwardProbability = int.Parse(lineDataArry[8]);
                // Column 9 lists award card ids, each parsed as an integer.
                splitDaraTemp = lineDataArry[9].Split('|');
                for (int i = 0; i < splitDaraTemp.Length; i++)
                {
                    temp.m_AwardCards.Add (int.Parse(splitDaraTemp[i]));
                }
                splitDaraTemp = lineDataArry[10].Split('|');
                for (int i = 0; i < splitDaraTemp.Length; i++)
                {
                    temp.m_ShortGameDataId.Add(int.Parse(splitDaraTemp[i]));
                }
                temp.m_BossTeamLevel = int.Parse(lineDataArry[11]);
                // Column 12 lists map completion awards, parsed the same way.
                splitDaraTemp =  lineDataArry[12].Split('|');
                for ( int i = 0 ; i < splitDaraTemp.Length ; i++)
                {
                    temp.m_MapComplateAward.Add( int.Parse(splitDaraTemp[i]));
                }
                
                

                this.m_TempLate_LevelData.Add(temp);
            }
        }
    }

    /// <summary>
    /// Matches the level id as a string; returns null when absent.
    /// </summary>
    public LevelData GetLevelData(string mID)
    {
        for(int i = 0 ; i<m_TempLate_LevelData.Count ; i++)
        {
            if(mID == m_TempLate_LevelData[i].m_LevelId)
            {
                return m_TempLate_LevelData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Builds the full id from four parts through LevelData.CreateIntactLevelID, then matches it
    /// the same way as the string overload.
    /// </summary>
    public LevelData GetLevelData(int CountryID, int CityID , int LevelGridID, int LevelId)
    {
        string  mID = LevelData.CreateIntactLevelID(CountryID, CityID, LevelGridID, LevelId);
        for (int i = 0; i < m_TempLate_LevelData.Count; i++)
        {
            if (mID == m_TempLate_LevelData[i].m_LevelId)
            {
                return m_TempLate_LevelData[i];
            }
        }
        return null;
    }


    //========================================================================
    //Boss队伍数据
    //========================================================================
    public void ReadBossTeamData(string TexData)
    {
        // Builds m_TempLate_BossTeamData; how many columns are read depends on the length of the
        // m_Team array the record starts with.
        this.m_TempLate_BossTeamData = new List<BossTeamData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();

            while ((line = readStringData.ReadLine()) != null)
            {
                String[] lineDataArry = line.Split('\t');
                BossTeamData temp = new BossTeamData();
                temp.m_ID = int.Parse(lineDataArry[0]);
                // Team slot i comes from column i + 1, after the id in column 0.
                for (int i = 0; i < temp.m_Team.Length; i++)
                {
                    temp.m_Team[i] = int.Parse(lineDataArry[i + 1]);

                }
                this.m_TempLate_BossTeamData.Add(temp);
            }
        }
    }


    //===================================================================
    // 卡牌进化
    //===================================================================
    public void ReadCardEvolutionData(string TexData)
    {
        // Builds m_TempLate_CardEvolution with ten stat columns per quality, star level and
        // profession.
        this.m_TempLate_CardEvolution = new List<CardEvolutionData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();

            while ((line = readStringData.ReadLine()) != null)
            {
                String[] lineDataArry = line.Split('\t');
                CardEvolutionData temp = new CardEvolutionData();

                temp.m_Quality = int.Parse(lineDataArry[0]);
                temp.m_StarLev = int.Parse(lineDataArry[1]);
                // The integer is cast to CardProfession without a range check, so any number is
                // accepted.
                temp.m_Profession = (CardProfession)(int.Parse(lineDataArry[2]));
                temp.m_Speed = int.Parse(lineDataArry[3]);
                temp.m_Jump = int.Parse(lineDataArry[4]);
                temp.m_Pass = int.Parse(lineDataArry[5]);
                temp.m_Dribble = int.Parse(lineDataArry[6]);
                temp.m_Backboard = int.Parse(lineDataArry[7]);
                temp.m_Block = int.Parse(lineDataArry[8]);
                temp.m_Steal = int.Parse(lineDataArry[9]);
                temp.m_ThreePointShot = int.Parse(lineDataArry[10]);
                temp.m_MiddleShot = int.Parse(lineDataArry[11]);
                temp.m_Dunk = int.Parse(lineDataArry[12]);



                this.m_TempLate_CardEvolution.Add(temp);
            }
        }
    }

    //========================================================================
    //小游戏数据
    //========================================================================
    public void ReadShortGameData(string TexData)
    {
        // Builds m_TempLate_ShortGame; m_MoveCycle is a culture-dependent float.
        this.m_TempLate_ShortGame = new List<ShortGameData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();

            while ((line = readStringData.ReadLine()) != null)
            {
                String[] lineDataArry = line.Split('\t');
                ShortGameData temp = new ShortGameData();
                temp.m_ID = int.Parse(lineDataArry[0]);
                temp.m_MaxSize = int.Parse(lineDataArry[1]);
                temp.m_HitSize = int.Parse(lineDataArry[2]);
                temp.m_MoveCycle = float.Parse(lineDataArry[3]);
                temp.m_FaildTime = int.Parse(lineDataArry[4]);

                this.m_TempLate_ShortGame.Add(temp);
            }
        }
    }
 

    /// <summary>
    /// Returns the first mini-game row with a matching id, or null.
    /// </summary>
    public ShortGameData GetShortGameData(int mID)
    {
        for(int i = 0 ; i<m_TempLate_ShortGame.Count ; i++)
        {
            if(mID == m_TempLate_ShortGame[i].m_ID)
            {
                return m_TempLate_ShortGame[i];
            }
        }
        return null;
    }


    //===================================================================
    // 玩家用户数据
    //===================================================================
    public void ReadUserData(string TexData)
    {
        // Builds m_TempLate_UserData, one row per user level.
        this.m_TempLate_UserData = new List<UserData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();

            while ((line = readStringData.ReadLine()) != null)
            {
                String[] lineDataArry = line.Split('\t');
                UserData temp = new UserData();
                temp.m_UserLevel = int.Parse(lineDataArry[0]);
                temp.m_MaxEnergy = int.Parse(lineDataArry[1]);
                temp.m_SalaryCap = int.Parse(lineDataArry[2]);
                temp.m_UpNeedExp = int.Parse(lineDataArry[3]);
                temp.m_TalentPoint = int.Parse(lineDataArry[4]);

                this.m_TempLate_UserData.Add(temp);
            }
        }
    }

    //===================================================================
    // 技能数据表
    //===================================================================
    public void ReadSkillData(string TexData)
    {
        // Builds m_TempLate_SkillData; columns 2 and 5 are '|'-separated integer lists.
        this.m_TempLate_SkillData = new List<SkillData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();

            while ((line = readStringData.ReadLine()) != null)
            {
                String[] lineDataArry = line.Split('\t');
                SkillData temp = new SkillData();
                temp.m_ID = int.Parse(lineDataArry[0]);
                temp.m_SkillName = lineDataArry[1];
                // For example "1|3" adds 1 and 3 to the profession limits.
                String[] splitDaraTemp = lineDataArry[2].Split('|');
                for (int i = 0; i < splitDaraTemp.Length; i++)
                {
                    temp.m_ProfessionLimit.Add(int.Parse(splitDaraTemp[i]));
          
                }
                temp.m_AblilityTypeLimit = int.Parse(lineDataArry[3]);
                temp.m_AblilityLimit = int.Parse(lineDataArry[4]);
                splitDaraTemp = lineDataArry[5].Split('|');
                for (int i = 0; i < splitDaraTemp.Length; i++)
                {
                    temp.m_TypeLimit.Add(int.Parse(splitDaraTemp[i]));
                    
                }
                temp.m_SkillInfo = lineDataArry[6];


                this.m_TempLate_SkillData.Add(temp);
            }
        }
    }

    //===================================================================
    // 卡图标数据表
    //===================================================================
    public void ReadCardIconData(string TexData)
    {
        // Builds m_TempLate_CardIcon: a picture id and x, y floats per row.
        this.m_TempLate_CardIcon = new List<CardIconData>();

        using (StringReader readStringData = new StringReader(TexData))
        {
            string line = readStringData.ReadLine();

            while ((line = readStringData.ReadLine()) != null)
            {
                String[] lineDataArry = line.Split('\t');
                CardIconData temp = new CardIconData();
                temp.m_PicID = int.Parse(lineDataArry[0]);
                temp.m_Pos.x = float.Parse(lineDataArry[1]);
                temp.m_Pos.y = float.Parse(lineDataArry[2]);

                this.m_TempLate_CardIcon.Add(temp);
            }
        }

    }
    /// <summary>
    /// Builds m_TempLate_Card; unlike the card-side readers above it catches errors, so a bad row
    /// is logged and still added partly filled.
    /// </summary>
    public void ReadCardData(string TxtData)
    {
        this.m_TempLate_Card = new List<CardAbility>();

        using (StringReader readStringData = new StringReader(TxtData))
        {
            string line = readStringData.ReadLine();
            int index = 0;
            while ((line = readStringData.ReadLine()) != null)
            {
                index++;
                String[] lineDataArry = line.Split('\t');
                CardAbility temp = new CardAbility();
                try
                {
                    temp.m_CardID = int.Parse(lineDataArry[0]);
                    temp.m_Name = lineDataArry[1];
                    temp.m_Profession = (CardProfession)(int.Parse(lineDataArry[2]));
                    temp.m_Height = float.Parse(lineDataArry[3]);
                    temp.m_Weight = int.Parse(lineDataArry[4]);
                    temp.m_CardQuality = (CardQuality)(int.Parse(lineDataArry[5]));
                    temp.m_StarLev = int.Parse(lineDataArry[6]);
                    temp.m_CardType = (CardType)(int.Parse(lineDataArry[7]));
                    // Experience, salary and selling price are not in this table and start at -1.
                    temp.m_Exp = -1;
                    temp.m_Salary = -1;
                    temp.m_SellingPrice = -1;
                    temp.m_Speed = int.Parse(lineDataArry[8]);
                    temp.m_Jump = int.Parse(lineDataArry[9]);
                    temp.m_Pass = int.Parse(lineDataArry[10]);
                    temp.m_Dribble = int.Parse(lineDataArry[11]);
                    temp.m_Backboard = int.Parse(lineDataArry[12]);
                    temp.m_Block = int.Parse(lineDataArry[13]);
                    temp.m_Steal = int.Parse(lineDataArry[14]);
                    temp.m_ThreePointShot = int.Parse(lineDataArry[15]);
                    temp.m_MiddleShot = int.Parse(lineDataArry[16]);
                    temp.m_Dunk = int.Parse(lineDataArry[17]);
                    temp.m_BindingType = int.Parse(lineDataArry[18]);
                    temp.m_PicID = int.Parse(lineDataArry[19]);
                }
                catch (Exception ex)
                {
                    Debug.Log("CardData 第:" + index + "行数据有错  " + ex.Message);
                }

                this.m_TempLate_Card.Add(temp);
            }
        }
    }
    //===================================================================
    // 获取卡牌特性
    //===================================================================
    public CardAbility GetCardAbility(int ID)
    {
        // Returns the first card with a matching id, or null.
        for (int i = 0; i < m_TempLate_Card.Count; i++)
        {
            if (ID == m_TempLate_Card[i].m_CardID)
            {

                return m_TempLate_Card[i];
            }
        }
        return null;
    }


    //====================================================
    //获取图集坐标
    //====================================================
    public Vector2 GetCardIconPos(int PicID)
    {
        // Returns the stored position for the picture id.
        for (int i = 0; i < m_TempLate_CardIcon.Count; i++)
        {
            if (PicID == m_TempLate_CardIcon[i].m_PicID)
            {
                return m_TempLate_CardIcon[i].m_Pos;
            }
        }
        // A missing id yields (0, 0), which a caller cannot tell from a real entry at that
        // position.
        return new Vector2(0,0);
    }
}
