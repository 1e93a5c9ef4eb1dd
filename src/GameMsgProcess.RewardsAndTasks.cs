using UnityEngine;
using LitJson;

public partial class GameMsgProcess : MonoBehaviour
{
    #region 珍宝阁
    /// <summary>
    /// Crafting done (240). Reply: {"ErrorCode":"240","propInfo":"101|3,205|1","gold":"350"}: the
    /// whole prop list after the materials are used and the target is added, and the gold left
    /// (gold can be a material). The open recipe is drawn again with the new counts.
    /// </summary>
    void doSysthesisResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        dealPropInfo(jd["propInfo"].ToString());
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        UIZBG_Synthesis.Instance.UpdateInfo();
    }

    /// <summary>
    /// A prop was used (62). Reply: {"ErrorCode":"62","position":"29","gold":"500",
    /// "propInfo":"101|2,205|1", ...} plus, by the position the request sent:
    /// 29 minister "dcInfo":"{one minister as in DaChenInfo}";
    /// 6 prince "hzInfo":"[{one prince as in HuangZiInfo}, ...]","propNum":"2|0|1|3" (hld|xhd|tm|xl);
    /// 4 consort "feizi":"{one consort as in FeiZiInfo}";
    /// 8 maid and 21 ZhenBaoGe item carry nothing more.
    /// </summary>
    void doUsePropResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int position = int.Parse((string)jd["position"]);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        dealPropInfo(jd["propInfo"].ToString());

        if (position == 29)     //大臣突破丹
        {
            JsonData dcJD = JsonMapper.ToObject((string)jd["dcInfo"]);
            UpDateOneDaChenInfo(dcJD);
            UIDetail_JiangChen.Instance.SetDetailInfo(false, (int)dcJD["daChenId"]);
            UIDetail_JiangChen.Instance.SetTuPoInfo();
        }
        else if (position == 6)     //皇子
        {
            // Every prince the prop reached (all of them when no prince was picked) is replaced by id.
            JsonData hzJD = JsonMapper.ToObject((string)jd["hzInfo"]);
            for (int i = 0; i < hzJD.Count; i++)
            {
                UpdateOneHuangZi(hzJD[i]);
            }
            string[] nums = ((string)jd["propNum"]).Split('|');
            UISSF_PeiYangPanel.instance.hldNum = int.Parse(nums[0]);
            UISSF_PeiYangPanel.instance.xhdNum = int.Parse(nums[1]);
            UISSF_PeiYangPanel.instance.tmNum = int.Parse(nums[2]);
            UISSF_PeiYangPanel.instance.xlNum = int.Parse(nums[3]);
            UISSF_PeiYangPanel.instance.UpdateInfo();
        }
        else if (position == 8)     //宫女
        {
            ToServer.GetInstance().AskMaidInfo(1);
        }
        else if (position == 21)    //珍宝阁道具
        {
            UIMainMenu_ZhenBaoGe.Instance.ShowItemPanel();
        }
        else if (position == 4)     //妃子赏赐
        {
            UpdateOneFzInfo(JsonMapper.ToObject((string)jd["feizi"]));
            UIDetail_FeiZi.Instance.SetDetailInfo(UIDetail_FeiZi.Instance.targetID);
            UIShangCiPanel.instance.UpdateList();
        }
    }
    #endregion

    /// <summary>
    /// Recharge info (58). Reply: {"ErrorCode":"58","gold":"1200","vipLevel":"2",
    /// "total_czGold":"600","today_czGold":"600"}. Only shows what the server sends back; the
    /// recharge panel is redrawn only while it is open.
    /// </summary>
    void doRechargeResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        GameMain.GetInstance().Me.m_VipLevel = int.Parse((string)jd["vipLevel"]);
        GameMain.GetInstance().mInfo.total_czGold = int.Parse((string)jd["total_czGold"]);
        GameMain.GetInstance().mInfo.today_czGold = int.Parse((string)jd["today_czGold"]);
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        mainManage.Instance.SetMainInfo(UIMainMenu_JinLuanDian.Instance.m_gold);
        if (FindObjectOfType<UIMainMenu_ChongZhi>() != null)
        {
            UIMainMenu_ChongZhi.Instance.SetVIPLevelInfo();
        }
    }

    /// <summary>
    /// Greeting accepted (323). Reply: {"ErrorCode":"323","propInfo":"101|3,205|1","propNum":"2",
    /// "qANum":"3"}: the prop list with the gift added, how many of the gift the child brought (shown
    /// on the open greeting panel), and the greetings left, as qANum in the greeting list reply.
    /// </summary>
    void doAcceptQinAnResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        dealPropInfo(jd["propInfo"].ToString());
        UIDetail_QingAn.Instance.propNum.text = (string)jd["propNum"];
        UIMainMenu_WangFuNeiYuan.Instance.qingAnCount = int.Parse(jd["qANum"].ToString());
        UIMainMenu_WangFuNeiYuan.Instance.showSeatInfo();
    }

    /// <summary>
    /// Sign-in info (329) for the type asked. Reply for type 2 (calendar):
    /// {"ErrorCode":"329","type":"2","qdInfo":"[\"2024-05-01\",\"2024-05-02\"]","awardInfo":"[\"3|1\"]"};
    /// for type 1 (cumulative login): {"ErrorCode":"329","type":"1","awardInfo":"[\"1|1\",\"2|1\"]",
    /// "lxLogin":"3"}. qdInfo holds the signed dates of this month, awardInfo the "day|state" of the
    /// boxes already claimed for that type (state 1), lxLogin the consecutive login days.
    /// </summary>
    void doQiandaoInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int type = int.Parse((string)jd["type"]);
        JsonData awardJD = JsonMapper.ToObject((string)jd["awardInfo"]);
        UIMainMenu_QianDao.Instance.m_awardlist.Clear();
        for (int i = 0; i < awardJD.Count; i++)
        {
            UIMainMenu_QianDao.Instance.m_awardlist.Add(awardJD[i].ToString());
        }
        if (type == 2)
        {
            JsonData qdJD = JsonMapper.ToObject((string)jd["qdInfo"]);
            UIQD_QianDao.Instance.m_list.Clear();
            for (int i = 0; i < qdJD.Count; i++)
            {
                UIQD_QianDao.Instance.m_list.Add(qdJD[i].ToString());
            }
            UIQD_QianDao.Instance.UpdateCalendar();
        }
        else if (type == 1)
        {
            GameMain.GetInstance().mInfo.lxlogin = int.Parse(jd["lxLogin"].ToString());
            UIMainMenu_QianDao.Instance.ActiveLeijiPanel();
        }
    }

    /// <summary>
    /// Envoy declaration changed (340). Reply: {"ErrorCode":"340","xuanyan":"new text"}, the same
    /// field the ChuShi reply carries the declaration in.
    /// </summary>
    void doWaiJiaoXuanYan(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        UIYXD_RenMianPanel.Instance.wjxy = (string)json["xuanyan"];
        UIYXD_RenMianPanel.Instance.SetXuanYanInfo();
    }

    /// <summary>
    /// Daily and total counters (313). Reply: {"ErrorCode":"313","gameInfo":"{...}"}, gameInfo being
    /// the same nested JSON as the login reply's gameInfo (total_czGold, today_levyCount "a|b|c",
    /// banyanhuiCount "a,b", lxLogin, ...). The panels that asked read the counters when they draw.
    /// </summary>
    void doLeijiInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        dealGameInfo(JsonMapper.ToObject((string)jd["gameInfo"]));
    }

    /// <summary>
    /// Achievement progress (342). Reply: {"ErrorCode":"342","cjInfo":"[\"2,15,0\",\"1,300000,1\"]"},
    /// one "childId,completeness,state" entry per main achievement in table order: the child
    /// reached, the progress value and its state. The achievement tab is then shown.
    /// </summary>
    void doAchievementResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData cjJD = JsonMapper.ToObject((string)jd["cjInfo"]);
        UINP_Achievement.instance.m_list.Clear();
        UINP_Achievement.instance.m_list_state.Clear();
        for (int i = 0; i < cjJD.Count; i++)
        {
            string[] info = cjJD[i].ToString().Split(',');
            PairData p = new PairData();
            p.m_First = int.Parse(info[0]);
            p.m_Second = int.Parse(info[1]);
            UINP_Achievement.instance.m_list.Add(p);
            UINP_Achievement.instance.m_list_state.Add(int.Parse(info[2]));
        }
        UINationalPower.instance.ActiveAchievementPanel();
    }

    /// <summary>
    /// Task list for the type asked (321): 1 consorts, 2 ministers, 3 daily, 4 main line. Reply:
    /// {"ErrorCode":"321","type":"1","taskInfo":"[\"5,0,3,12\",\"6,1,10,15\"]"}, one
    /// "taskId,isGain,jindu,objId" entry per task: isGain 1 once claimed, jindu the progress, objId
    /// the consort or minister (0 for daily and main line). Type 4 sends only the current main task.
    /// </summary>
    void doMainTaskInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int type = int.Parse((string)jd["type"]);
        JsonData taskJD = JsonMapper.ToObject((string)jd["taskInfo"]);
        UIJLD_RenWu.Instance.list.Clear();
        if (type == 1)
        {
            UIJLD_RW_FeiZi.Instance.m_task.Clear();
            UIJLD_RW_FeiZi.Instance.m_taskFeizi.Clear();
        }
        else if (type == 2)
        {
            UIJLD_RW_MingChen.Instance.m_task.Clear();
            UIJLD_RW_MingChen.Instance.m_taskChenzi.Clear();
        }
        else if (type == 3)
        {
            UIJLD_RW_Day.Instance.m_task.Clear();
        }
        for (int i = 0; i < taskJD.Count; i++)
        {
            string[] info = taskJD[i].ToString().Split(',');
            PairData p = new PairData();
            p.m_First = int.Parse(info[0]);
            p.m_Second = int.Parse(info[1]);
            UIJLD_RenWu.Instance.list.Add(info[2]);
            if (type == 1)
            {
                UIJLD_RW_FeiZi.Instance.m_task.Add(p);
                UIJLD_RW_FeiZi.Instance.m_taskFeizi.Add(int.Parse(info[3]));
            }
            else if (type == 2)
            {
                UIJLD_RW_MingChen.Instance.m_task.Add(p);
                UIJLD_RW_MingChen.Instance.m_taskChenzi.Add(int.Parse(info[3]));
            }
            else if (type == 3)
            {
                UIJLD_RW_Day.Instance.m_task.Add(p);
            }
            else if (type == 4)
            {
                UIJLD_RW_ZhuXian.Instance.taskID = p.m_First;
                UIJLD_RW_ZhuXian.Instance.jindu = int.Parse(info[2]);
            }
        }
        if (type == 1)
        {
            UIJLD_RenWu.Instance.ActiveRenWuForFeiZi();
        }
        else if (type == 2)
        {
            UIJLD_RenWu.Instance.ActiveRenWuForMingChen();
        }
        else if (type == 3)
        {
            UIJLD_RenWu.Instance.ActiveRenWuForDay();
        }
        else if (type == 4)
        {
            UIJLD_RenWu.Instance.ActiveRenWuForZhuXian();
        }
    }

    /// <summary>
    /// Active divine signs (309). Reply: {"ErrorCode":"309","shenjiInfo":"[\"3|2024-05-01\",\"7|2024-06-12\"]"},
    /// one "id|date" entry per sign, the date it was gained.
    /// </summary>
    void doShenJiResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData sjJD = JsonMapper.ToObject((string)jd["shenjiInfo"]);
        UIMainMenu_Shenji.Instance.list.Clear();
        for (int i = 0; i < sjJD.Count; i++)
        {
            UIMainMenu_Shenji.Instance.list.Add(sjJD[i].ToString());
        }
        UIMainMenu_Shenji.Instance.UpdateShenjiInfo();
    }

    /// <summary>
    /// Stage progress (336) for the levelId the attack panel holds. Reply:
    /// {"ErrorCode":"336","Completeness":"40","enemyCount":"800"}, named as in the battle reply (41).
    /// On first entry the panel is still hidden and gets a random map; the re-ask after a battle
    /// keeps the map.
    /// </summary>
    void doLevelInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        UIZFSJ_AttackPanel.Instance.completeness = int.Parse((string)jd["Completeness"]);
        UIZFSJ_AttackPanel.Instance.enemyCount = int.Parse((string)jd["enemyCount"]);
        bool isSet = !UIZFSJ_AttackPanel.attackPanel.activeSelf;
        UIMainMenu_ZhengFuShiJie.Instance.attackPanel.gameObject.SetActive(true);
        UIMainMenu_ZhengFuShiJie.Instance.attackPanel.OnActivePanel();
        UIZFSJ_AttackPanel.Instance.SetAttackInfo(isSet);
    }
}
