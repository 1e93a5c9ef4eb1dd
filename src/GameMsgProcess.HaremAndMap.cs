/*
 * Handles server replies for the harem, culture, levy, child-raising and map-campaign screens.
 * Each handler parses a LitJson reply and writes the decoded values into the player record reached
 * through GameMain.GetInstance().Me, or into fields of singleton UI panels. It then calls those
 * panels' refresh methods, so the writes must come before the refresh. Many values arrive as JSON
 * strings that hold nested JSON text or '|'-separated numbers, so they are parsed a second time.
 * Some handlers do not finish locally and instead send a follow-up request through ToServer, whose
 * reply comes back as a separate message.
 */
using System;
using UnityEngine;
using LitJson;
using System.Net.Sockets;
using ICSharpCode.SharpZipLib.Zip;

public partial class GameMsgProcess : MonoBehaviour
{
    /// <summary>
    /// Applies a culture-upgrade reply in three steps: the new culture point total, the whole
    /// national power block, then the per-culture level list. Nothing here is caught, so a missing
    /// key or non-numeric text stops the method partway, after earlier fields have already been
    /// written and before the monument panel is refreshed.
    /// </summary>
    void doUpCultureResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);

        // The value must be a JSON string. LitJson's explicit string cast throws if the server
        // sends a bare number, so the cast is followed by int.Parse.
        int curCulture = int.Parse((string)jd["culturePoint"]);
        GameMain.GetInstance().Me.m_culturePoint = curCulture;

        // NationalPowerInfo is JSON text stored inside a string value, so it needs its own
        // ToObject pass. The (int) casts below then require real JSON integers, not quoted
        // numbers.
        JsonData npJD = JsonMapper.ToObject((string)jd["NationalPowerInfo"]);
        GameMain.GetInstance().Me.m_nationalPower.m_agriculture = (int)npJD["agriculture"];                                   //农耕
        GameMain.GetInstance().Me.m_nationalPower.m_agr_base_income = (int)npJD["agr_base_income"];
        GameMain.GetInstance().Me.m_nationalPower.m_business = (int)npJD["business"];                                         //商业
        GameMain.GetInstance().Me.m_nationalPower.m_bus_base_income = (int)npJD["bus_base_income"];
        // This field goes through ToString and long.Parse rather than an (int) cast. It therefore
        // accepts a value LitJson stores as long, which a direct (int) cast would reject.
        GameMain.GetInstance().Me.m_nationalPower.m_combatAbility = long.Parse(npJD["combatAbility"].ToString());             //国力
        GameMain.GetInstance().Me.m_nationalPower.m_combat_base = (int)npJD["combat_base"];
        GameMain.GetInstance().Me.m_nationalPower.m_combatWinCount = (int)npJD["combatWinCount"];                             //战斗胜利次数
        GameMain.GetInstance().Me.m_nationalPower.m_hougongNum = (int)npJD["hougongNum"];                                     //后宫佳丽
        GameMain.GetInstance().Me.m_nationalPower.m_military = (int)npJD["military"];                                         //军事军力
        GameMain.GetInstance().Me.m_nationalPower.m_money = (int)npJD["money"];
        GameMain.GetInstance().Me.m_nationalPower.m_pol_base_income = (int)npJD["pol_base_income"];
        GameMain.GetInstance().Me.m_nationalPower.m_politics = (int)npJD["politics"];
        GameMain.GetInstance().Me.m_nationalPower.m_rice = (int)npJD["rice"];
        GameMain.GetInstance().Me.m_nationalPower.m_solider = (int)npJD["solider"];
  

        // The loop is bounded by the client's existing list length, not by the number of parts.
        // Extra parts are ignored, and too few parts throw partway through. Example: a list of 4
        // and "3|1|0|2" gives [3,1,0,2].
        string[] args = ((string)jd["cultureInfo"]).Split('|');
        for (int i = 0; i < GameMain.GetInstance().Me.m_cultureLevelList.Count; i++)
        {
            GameMain.GetInstance().Me.m_cultureLevelList[i] = int.Parse(args[i]);
        }

        // Both panel calls run after every field above is written, because they display the new
        // culture and power values.
        UIMainMenu_CultureMonument.Instance.UpdateInfo();
        UIMainMenu_CultureMonument.Instance.SetNPJc();
    }

    /// <summary>
    /// Stores the harem points and the building-level string as received. The jzInfo text is not
    /// split here, so the panel that reads m_jianzhuLevel has to parse it.
    /// </summary>
    void doUpHGJianZhuResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_hgjifen = int.Parse((string)jd["hgjifen"]);
        GameMain.GetInstance().Me.m_jianzhuLevel = (string)jd["jzInfo"];

        UIHG_XiuJianPanel.Instance.UpdateInfo();
        UIHG_XiuJianPanel.Instance.SetJiFen();
    }

    /// <summary>
    /// Replaces the immortal level list with exactly what the reply holds, so its length follows
    /// the server. Example: "2|0|5" gives [2,0,5]. It then refreshes gold and the detail panel for
    /// the immortal named by shenxianId.
    /// </summary>
    void doUpShenXianResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int shenxianId = int.Parse((string)jd["shenxianId"]);
        string[] args = ((string)jd["shenxianLevel"]).Split('|');
        // The list is cleared before parsing. A bad part, or an empty string (which splits into
        // one empty element), throws with the list left partly filled.
        GameMain.GetInstance().Me.m_shenxianLevel.Clear();
        for (int i = 0; i < args.Length; i++)
        {
            GameMain.GetInstance().Me.m_shenxianLevel.Add(int.Parse(args[i]));
        }

        int playerGold = int.Parse((string)jd["PlayerGold"]);
        GameMain.GetInstance().Me.m_Gold = playerGold;
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);

        // Looks up the static definition by the id echoed in the reply, so the detail panel
        // redraws the same entry the player upgraded.
        ShenXian shenxian = GameData.GetInstance().GetShenXianInfo(shenxianId);
        UIDetail_ShenXian.Instance.SetInfo(shenxian);
    }

    /// <summary>
    /// Fills three panel lists from nested JSON strings: the greeting result ids, the item ids and
    /// full HuangZi records. It then applies the cooldown and remaining count, and finally redraws
    /// the seats and the result view.
    /// </summary>
    void doQingAnResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        UIMainMenu_WangFuNeiYuan.Instance.mResult.Clear();
        JsonData jsonData = JsonMapper.ToObject((string)jd["qinganInfo"]);
        JsonData hzJsonData = JsonMapper.ToObject((string)jd["hzInfo"]);
        JsonData itemJD = JsonMapper.ToObject((string)jd["itemInfo"]);
        UIMainMenu_WangFuNeiYuan.Instance.mResult.Clear();
        // Each list is filled only when its nested value is a JSON array. Any other shape leaves
        // that list empty instead of throwing.
        if (jsonData.IsArray)
        {
            for (int i = 0; i < jsonData.Count; i++)
            {
                int result = (int)jsonData[i];
                UIMainMenu_WangFuNeiYuan.Instance.mResult.Add(result);
            }
        }

        UIMainMenu_WangFuNeiYuan.Instance.mItemResult.Clear();
        if (itemJD.IsArray)
        {
            for (int i = 0; i < itemJD.Count; i++)
            {
                int result = (int)itemJD[i];
                UIMainMenu_WangFuNeiYuan.Instance.mItemResult.Add(result);
            }
        }

        UIMainMenu_WangFuNeiYuan.Instance.m_hzList.Clear();
        if (hzJsonData.IsArray)
        {
            for (int i = 0; i < hzJsonData.Count; i++)
            {
                // The JSON keys do not always match the field names (huoLiNum, jueWei, ts_bus,
                // ts_agr, ts_mol, ts_pol). A rename on either side must keep these key strings in
                // step.
                HuangZi hz = new HuangZi();
                hz.id = (int)hzJsonData[i]["id"];
                hz.head_id = (int)hzJsonData[i]["headId"];
                hz.level = (int)hzJsonData[i]["level"];
                hz.isMarry = (bool)hzJsonData[i]["marry"];
                hz.molitary = (int)hzJsonData[i]["molitary"];
                hz.politics = (int)hzJsonData[i]["politics"];
                hz.business = (int)hzJsonData[i]["business"];
                hz.agriculture = (int)hzJsonData[i]["agriculture"];
                hz.name = (string)hzJsonData[i]["name"];
                hz.skillId = (int)hzJsonData[i]["skillId"];
                hz.zhiziId = (int)hzJsonData[i]["zhiziId"];
                hz.motherId = (int)hzJsonData[i]["motherId"];
                hz.huoliNum = (int)hzJsonData[i]["huoLiNum"];
                hz.juewei = (int)hzJsonData[i]["jueWei"];
                hz.sex = (int)hzJsonData[i]["sex"];
                hz.relation = (int)hzJsonData[i]["relation"];
                hz.ts_business = (int)hzJsonData[i]["ts_bus"];
                hz.ts_agriculture = (int)hzJsonData[i]["ts_agr"];
                hz.ts_molitary = (int)hzJsonData[i]["ts_mol"];
                hz.ts_politics = (int)hzJsonData[i]["ts_pol"];

                UIMainMenu_WangFuNeiYuan.Instance.m_hzList.Add(hz);
            }
        }


        // recoverTime is float text. A positive value starts the countdown with the whole seconds
        // plus one. Example: "12.4" gives 13 and "0.3" gives 1. Zero or negative leaves isWaiting
        // and startTime as they were.
        float recoverTime = float.Parse((string)jd["recoverTime"]);
        if (recoverTime > 0)
        {
            UIMainMenu_WangFuNeiYuan.Instance.isWaiting = true;
            UIMainMenu_WangFuNeiYuan.Instance.startTime = (int)recoverTime + 1;
        }
        // Read through ToString, so the count parses whether it is sent as a JSON string or as a
        // number.
        UIMainMenu_WangFuNeiYuan.Instance.qingAnCount = int.Parse(jd["qANum"].ToString());
        UIMainMenu_WangFuNeiYuan.Instance.showSeatInfo();



        // Passes the mResult list filled above, so this call must stay after the array loops.
        UIMainMenu_WangFuNeiYuan.Instance.SetQingAnInfo(UIMainMenu_WangFuNeiYuan.Instance.mResult);
    }

    /// <summary>
    /// Sends a child-data refresh request first, then shows the raising result for the single sjID
    /// right away. The refreshed data arrives later in its own reply, so the panel may display
    /// before that data is updated.
    /// </summary>
    void doPeiYangResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        ToServer.GetInstance().AskHuangziData(1, true);

        int sjID = int.Parse((string)jd["sjID"]);
        UISSF_PeiYangPanel.instance.list.Clear();
        UISSF_PeiYangPanel.instance.list.Add(sjID);
        UISSF_PeiYangPanel.instance.isShow = true;
        UISSF_PeiYangPanel.instance.PlaySound();
    }

    /// <summary>
    /// Applies a levy reply. The national power block goes to dealNPInfo first, then type picks
    /// which cooldown to update: 1 money, 2 rice, 3 soldiers. Afterwards the counts are redrawn and
    /// the reward strings are handed to the panel.
    /// </summary>
    void doLevyResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData npJD = JsonMapper.ToObject((string)jd["npData"]);

        dealNPInfo(npJD);
        int type = int.Parse((string)jd["type"]);
        float recoverTime = float.Parse((string)jd["recoverTime"]);

        // Example: type 2 with "59.5" sets isWaitingRecoverRice, sets levyRice_time to 60 and
        // shows the rice timer. The other types' timers are not touched.
        if (recoverTime > 0)
        {
            
            if (type == 1)
            {
                UIJLD_QZ_ZhengShou.Instance.isWaitingRecoverMoney = true;
                UIJLD_QZ_ZhengShou.Instance.levyMoney_time = (int)recoverTime + 1;

                UIJLD_QZ_ZhengShou.Instance.money_time.gameObject.SetActive(true);
            }
            else if (type == 2)
            {
                UIJLD_QZ_ZhengShou.Instance.isWaitingRecoverRice = true;
                UIJLD_QZ_ZhengShou.Instance.levyRice_time = (int)recoverTime + 1;

                UIJLD_QZ_ZhengShou.Instance.rice_time.gameObject.SetActive(true);
            }
            else if (type == 3)
            {
                UIJLD_QZ_ZhengShou.Instance.isWaitingRecoverSolider = true;
                UIJLD_QZ_ZhengShou.Instance.levySolider_time = (int)recoverTime + 1;

                UIJLD_QZ_ZhengShou.Instance.solider_time.gameObject.SetActive(true);
            }
        }
        else
        {
            // With no cooldown left, only the matching timer object is hidden; its
            // isWaitingRecover flag is not cleared here. Type 5, the silver tax, has no timer of
            // its own and instead asks the server for fresh levy counts.
            if (type == 1)
            {
                UIJLD_QZ_ZhengShou.Instance.money_time.gameObject.SetActive(false);
            }
            else if (type == 2)
            {
                UIJLD_QZ_ZhengShou.Instance.rice_time.gameObject.SetActive(false);
            }
            else if (type == 3)
            {
                UIJLD_QZ_ZhengShou.Instance.solider_time.gameObject.SetActive(false);
            }
            else if (type == 5)     //税银
            {
                ToServer.GetInstance().AskLevyCount();
            }
            
               
        }

        UIJLD_QZ_ZhengShou.Instance.SetLevyCount();
        qinzhengManage.Instance.SetInfo();

        // value is a JSON-array string of strings, and the (string) cast throws on any non-string
        // element. isWaiting is set only after the list is complete, so the panel sees the full
        // list.
        JsonData lsitJD = JsonMapper.ToObject((string)jd["value"]);
        UIJLD_QZ_ZhengShou.Instance.list.Clear();
        for (int i = 0; i < lsitJD.Count; i++)
        {
            UIJLD_QZ_ZhengShou.Instance.list.Add((string)lsitJD[i]);
        }
        UIJLD_QZ_ZhengShou.Instance.isWaiting = true;

    }

    /// <summary>
    /// Refreshes all three levy counts, current stocks and cooldowns at once. Arrays are indexed 0
    /// money, 1 rice, 2 soldiers, so each array must hold at least three entries. Unlike
    /// doLevyResult, the cooldown seconds are used exactly as sent, with no +1.
    /// </summary>
    void doLevyCountResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData countJD = JsonMapper.ToObject((string)jd["levyCount"]);
        JsonData recoverTimeJD = JsonMapper.ToObject((string)jd["recoverTime"]);
        GameMain.GetInstance().Me.m_nationalPower.m_levyMoneyCount = (int)countJD[0];
        GameMain.GetInstance().Me.m_nationalPower.m_levyRiceCount = (int)countJD[1];
        GameMain.GetInstance().Me.m_nationalPower.m_levySoliderCount = (int)countJD[2];
        // Money is parsed as long, while rice and soldiers use int. A rice or soldier text beyond
        // int range throws.
        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse((string)jd["money"]);
        GameMain.GetInstance().Me.m_nationalPower.m_rice = int.Parse((string)jd["rice"]);
        GameMain.GetInstance().Me.m_nationalPower.m_solider = int.Parse((string)jd["solider"]);

        int[] recoverTime = new int[3];
        recoverTime[0] = (int)recoverTimeJD[0];
        recoverTime[1] = (int)recoverTimeJD[1];
        recoverTime[2] = (int)recoverTimeJD[2];

        // A zero or negative cooldown only hides the timer. The isWaitingRecover flag keeps its
        // previous value, the same as in doLevyResult.
        if (recoverTime[0] > 0)
        {
            UIJLD_QZ_ZhengShou.Instance.isWaitingRecoverMoney = true;
            UIJLD_QZ_ZhengShou.Instance.levyMoney_time = recoverTime[0];

            UIJLD_QZ_ZhengShou.Instance.money_time.gameObject.SetActive(true);
        }
        else
        {
            UIJLD_QZ_ZhengShou.Instance.money_time.gameObject.SetActive(false);
        }

        if (recoverTime[1] > 0)
        {
            UIJLD_QZ_ZhengShou.Instance.isWaitingRecoverRice = true;
            UIJLD_QZ_ZhengShou.Instance.levyRice_time = recoverTime[1];

            UIJLD_QZ_ZhengShou.Instance.rice_time.gameObject.SetActive(true);
        }
        else
        {
            UIJLD_QZ_ZhengShou.Instance.rice_time.gameObject.SetActive(false);
        }

        if (recoverTime[2] > 0)
        {
            UIJLD_QZ_ZhengShou.Instance.isWaitingRecoverSolider = true;
            UIJLD_QZ_ZhengShou.Instance.levySolider_time = recoverTime[2];

            UIJLD_QZ_ZhengShou.Instance.solider_time.gameObject.SetActive(true);
        }
        else
        {
            UIJLD_QZ_ZhengShou.Instance.solider_time.gameObject.SetActive(false);
        }

        qinzhengManage.Instance.SetInfo();
        UIJLD_QZ_ZhengShou.Instance.SetLevyCount();
    }

    /// <summary>
    /// position selects the flow. Positions 1 to 3 are task slots, 4 runs the separate result view,
    /// and larger values do nothing. In the slot branch, position is used as position - 1 to index
    /// the slot arrays, so it must be at least 1.
    /// </summary>
    void doExtractFeiZiResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int id = int.Parse((string)jd["feiziID"]);
        int position = int.Parse((string)jd["position"]);
        if (position <= 3)
        {
            int taskID = int.Parse((string)jd["taskID"]);
            int taskTime = int.Parse((string)jd["taskTime"]);
            // Read through ToString and bool.Parse, so either a JSON bool or "True"/"false" text
            // is accepted.
            UIHG_JiaoTaiDianPanel.instance.isHaveGongDou = bool.Parse(jd["isTaggerGD"].ToString());
            UIHG_JTD_MainPanel.instance.index = position;
            UIHG_JTD_MainPanel.instance.taskCount = int.Parse((string)jd["count"]);
            // The fight details are parsed only when the flag is set. Otherwise mGongDou keeps
            // whatever values it held before.
            if (UIHG_JiaoTaiDianPanel.instance.isHaveGongDou)
            {
                JsonData gongdouJD = JsonMapper.ToObject(jd["gdInfo"].ToString());
                UIHG_JiaoTaiDianPanel.instance.mGongDou.type = int.Parse(gongdouJD["type"].ToString());
                UIHG_JiaoTaiDianPanel.instance.mGongDou.eventId = int.Parse(gongdouJD["eventID"].ToString());
                UIHG_JiaoTaiDianPanel.instance.mGongDou.fzOne = int.Parse(gongdouJD["fzOne"].ToString());
                UIHG_JiaoTaiDianPanel.instance.mGongDou.fzTwo = int.Parse(gongdouJD["fzTwo"].ToString());
                UIHG_JiaoTaiDianPanel.instance.mGongDou.maidType = int.Parse(gongdouJD["maidType"].ToString());
            }
            // Three outcomes. A task with time left fills the executing slot and opens that panel.
            // A task with no time left marks it finished and shows the commission panel with the
            // review button. No task records the consort in the slot and sends AskChooseFeiZiTask.
            // Example: position 2 writes slot index 1.
            if (taskID != 0)
            {
                if (taskTime > 0)
                {
                    UIHG_JTD_ZhiXingPanel.instance.m_data[position - 1].feiziId = id;
                    UIHG_JTD_ZhiXingPanel.instance.m_data[position - 1].taskId = taskID;
                    UIHG_JTD_ZhiXingPanel.instance.m_data[position - 1].taskTime = taskTime;
                    UIHG_JTD_ZhiXingPanel.instance.m_data[position - 1].isWaiting = true;
                    UIHG_JTD_ZhiXingPanel.instance.index = position - 1;
                    UIHG_JiaoTaiDianPanel.instance.ActiveZhiXingPanel();
                }
                else
                {
                    UIHG_JTD_WeiRenPanel.instance.btn_wenren.SetActive(false);
                    UIHG_JTD_WeiRenPanel.instance.btn_chayue.SetActive(true);
                    UIHG_JTD_WeiRenPanel.instance.tip_wenren.SetActive(false);
                    UIHG_JTD_WeiRenPanel.instance.tip_finish.SetActive(true);
                    UIHG_JTD_WeiRenPanel.instance.feiziID[position - 1] = id;
                    UIHG_JTD_WeiRenPanel.instance.taskID[position - 1] = taskID;
                    UIHG_JTD_WeiRenPanel.instance.index = position - 1;
                    UIHG_JTD_WeiRenPanel.instance.SetInfo();
                    UIHG_JiaoTaiDianPanel.instance.isCanDo = true;
                    UIHG_JiaoTaiDianPanel.instance.ActiveWeiRenPanel();
                }
                
            }
            else
            {
                UIHG_JTD_WeiRenPanel.instance.feiziID[position - 1] = id;
                UIHG_JTD_WeiRenPanel.instance.taskID[position - 1] = 0;
                UIHG_JTD_WeiRenPanel.instance.index = position - 1;
                UIHG_JTD_WeiRenPanel.instance.SetInfo();
                UIHG_JiaoTaiDianPanel.instance.isCanDo = true;
                UIHG_JiaoTaiDianPanel.instance.ActiveMainPanel();
                ToServer.GetInstance().AskChooseFeiZiTask(position, id);
            }
        }
        else if(position == 4)
        {
            GameMain.GetInstance().Me.m_jingli = int.Parse((string)jd["jingli"]);
            GameMain.GetInstance().Me.m_hgjifen = int.Parse((string)jd["hgjifen"]);
            UIHG_SanGongLiuYuan.Instance.m_result.Clear();
            ThreeData data = new ThreeData();
            data.m_First = int.Parse((string)jd["feiziID"]);
            data.m_third = int.Parse((string)jd["gainJF"]);
            // bool.Parse on the string accepts "True"/"False" in any letter case; any other text
            // throws.
            if (bool.Parse((string)jd["isBorn"]))
            {
                data.m_Second = 1;
            }
            else
            {
                data.m_Second = 0;
            }
            UIHG_SanGongLiuYuan.Instance.m_result.Add(data);
            UIHG_SanGongLiuYuan.Instance.sjID = int.Parse((string)jd["sjID"]);
            UIHG_SanGongLiuYuan.Instance.ShowResult(1);
            UIHG_SanGongLiuYuan.Instance.SetCount();
            ToServer.GetInstance().AskFeiziData(position);
            ToServer.GetInstance().AskHuangziData(4, true);
        }           
    }

    /// <summary>
    /// Updates one commission slot's controls after a task is chosen. With time left it shows the
    /// in-progress tip and button and fills executing slot pos - 1. The seconds are truncated with
    /// no +1. Otherwise it only switches the panel to the finished state.
    /// </summary>
    void doFeiZiTaskResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int id = int.Parse((string)jd["feiziID"]);
        int taskid = int.Parse((string)jd["taskID"]);
        float tasktime = float.Parse((string)jd["taskTime"]);
        int pos = int.Parse((string)jd["position"]);
        if (tasktime > 0)
        {
            UIHG_JTD_WeiRenPanel.instance.tip_wenren.SetActive(true);
            UIHG_JTD_WeiRenPanel.instance.tip_finish.SetActive(false);
            UIHG_JTD_WeiRenPanel.instance.btn_wenren.SetActive(true);
            UIHG_JTD_WeiRenPanel.instance.btn_chayue.SetActive(false);
            UIHG_JTD_ZhiXingPanel.instance.m_data[pos - 1].feiziId = id;
            UIHG_JTD_ZhiXingPanel.instance.m_data[pos - 1].taskId = taskid;
            UIHG_JTD_ZhiXingPanel.instance.m_data[pos - 1].taskTime = (int)tasktime;
            UIHG_JTD_ZhiXingPanel.instance.m_data[pos - 1].isWaiting = true;
            UIHG_JTD_ZhiXingPanel.instance.index = pos - 1;
        }
        else
        {
            UIHG_JTD_WeiRenPanel.instance.tip_wenren.SetActive(false);
            UIHG_JTD_WeiRenPanel.instance.tip_finish.SetActive(true);
            UIHG_JTD_WeiRenPanel.instance.btn_wenren.SetActive(false);
            UIHG_JTD_WeiRenPanel.instance.btn_chayue.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the new gold and the raw expansion string for every position. position then picks
    /// which building's panel to refresh or re-request. Positions not listed only get the stored
    /// values.
    /// </summary>
    void doKuoJianResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int position = int.Parse((string)jd["position"]);
        int money = int.Parse((string)jd["gold"]);
        string kuojianInfo = (string)jd["kuojianInfo"];

        GameMain.GetInstance().Me.m_Gold = money;
        GameMain.GetInstance().Me.m_kuojianInfo = kuojianInfo;

        if (position == 1)  //教坊司
        {
            UIHG_JiaoTaiDianPanel.instance.ShowBtn();
        }
        else if (position == 5)     //冷宫
        {
            UIHG_LengGong.Instance.SetCount();
        }
        else if (position == 6)     //栽培厅
        {
            // The child-raising hall also re-requests child data, because its view comes from that
            // separate reply.
            UISSF_PeiYangPanel.instance.SetCount();
            ToServer.GetInstance().AskHuangziData(1, true);
        }
        else if (position == 8)     //尚服阁
        {
            ToServer.GetInstance().AskMaidInfo(1);
            mainManage.Instance.SetMainInfo(UIHG_ChuXiuGong.instance.m_gold);
        }
        else if(position == 7)  //储秀阁
        {
            UIHG_CXG_XuanXiu.Instance.ShowSuo();
            mainManage.Instance.SetMainInfo(UIHG_ChuXiuGong.instance.m_gold);
        }
        else if (position == 16)    //御花园
        {
            UIHG_YuHuaYuan.Instance.ShowSuo();
        }
        else if (position == 4)      //里间
        {
            UISGLY_LiGongPanel.instance.SetItemInfo();
        }
    }

    /// <summary>
    /// Applies a speed-up purchase. Gold is stored, position picks which data to re-request, and
    /// AskProp(0) is sent for every position, including ones not listed.
    /// </summary>
    void doAccelerateResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int position = int.Parse((string)jd["position"]);
        int money = int.Parse((string)jd["gold"]);
        GameMain.GetInstance().Me.m_Gold = money;

        if (position == 19)     //税银减时
        {
            ToServer.GetInstance().AskLevyCount();

            // SetInfo runs at once with the current counts, before the AskLevyCount reply arrives
            // with the shortened cooldown.
            qinzhengManage.Instance.SetInfo();
        }
        else if (position == 4)     //里间减时
        {
            ToServer.GetInstance().AskFindLiGuanInfo();
        }
        else if (position == 8)     //尚服减时
        {
            ToServer.GetInstance().AskMaidInfo(1);
            mainManage.Instance.SetMainInfo(UIHG_ChuXiuGong.instance.m_gold);
        }
        else if (position == 20)     //哲宗田亩减时
        {
            ToServer.GetInstance().AskTiLi();
        }
        else if (position == 6 || position == 23)     //符颜减时
        {
            ToServer.GetInstance().AskHuangziData(1, true);
        }
        else if (position == 12)     //世界物资减时
        {
            ToServer.GetInstance().AskExtractShiJie();
        }
        else if (position == 29)     //收割减时
        {
            ToServer.GetInstance().AskFeiziData(4);
        }
        else if (position == 33)    //气符减时
        {
            // Passes the prayer panel's current type, so the refreshed draw count belongs to that
            // type.
            ToServer.GetInstance().AskChouQianCount(UIMainMenu_QiFu.Instance.type);
        }

        ToServer.GetInstance().AskProp(0);
    }

    /// <summary>
    /// Rebuilds one consort from the nested feizi JSON and swaps it into the player's list by id.
    /// If the id is not in the list, the record is dropped. It then requests the player's seat data
    /// for the ps value.
    /// </summary>
    void doFeiziGainRewardResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData fzJD = JsonMapper.ToObject((string)jd["feizi"]);

        FeiZi fz = new FeiZi();

        fz.id = (int)fzJD["id"];
        fz.feiwei = (int)fzJD["feiwei"];
        fz.meili = (int)fzJD["meili"];
        fz.headId = (string)fzJD["headId"];
        fz.power = (int)fzJD["power"];
        fz.qinmidu = (int)fzJD["qinmidu"];
        // maidNum holds three '|'-separated counts; fewer parts throw. Example: "2|0|1" gives 2, 0
        // and 1.
        string[] maidNum = ((string)fzJD["maidNum"]).Split('|');
        fz.maid_1_Num = int.Parse(maidNum[0]);
        fz.maid_2_Num = int.Parse(maidNum[1]);
        fz.maid_3_Num = int.Parse(maidNum[2]);
        fz.name = (string)fzJD["name"];
        fz.ability = (int)fzJD["ability"];
        fz.state = (int)fzJD["state"];
        fz.liyizhi = (int)fzJD["liyiValue"];
        fz.studyCount = (int)fzJD["studyCount"];
        fz.headState = (string)fzJD["headState"];
        fz.TagID = (int)fzJD["fzTagID"];

        // Only the first entry with a matching id is replaced; the break leaves any later
        // duplicate unchanged.
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            if (fz.id == GameMain.GetInstance().Me.m_feiziList[i].id)
            {
                GameMain.GetInstance().Me.m_feiziList[i] = fz;
                break;
            }
        }

        int playerSeat = int.Parse((string)jd["ps"]);
        ToServer.GetInstance().AskChooseFeiZi(playerSeat);
    }

    /// <summary>
    /// Parses and swaps in a consort exactly as doFeiziGainRewardResult does, then refreshes the
    /// cold-palace views. Type 1 also redraws the add panel's consort list, type 2 redraws only the
    /// cold palace, and other types update the data without redrawing anything.
    /// </summary>
    void doLengGongResult(int type, string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData fzJD = JsonMapper.ToObject((string)jd["feizi"]);

        FeiZi fz = new FeiZi();

        fz.id = (int)fzJD["id"];
        fz.feiwei = (int)fzJD["feiwei"];
        fz.meili = (int)fzJD["meili"];
        fz.headId = (string)fzJD["headId"];
        fz.power = (int)fzJD["power"];
        fz.qinmidu = (int)fzJD["qinmidu"];
        string[] maidNum = ((string)fzJD["maidNum"]).Split('|');
        fz.maid_1_Num = int.Parse(maidNum[0]);
        fz.maid_2_Num = int.Parse(maidNum[1]);
        fz.maid_3_Num = int.Parse(maidNum[2]);
        fz.name = (string)fzJD["name"];
        fz.ability = (int)fzJD["ability"];
        fz.state = (int)fzJD["state"];
        fz.liyizhi = (int)fzJD["liyiValue"];
        fz.studyCount = (int)fzJD["studyCount"];
        fz.headState = (string)fzJD["headState"];
        fz.TagID = (int)fzJD["fzTagID"];

        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            if (fz.id == GameMain.GetInstance().Me.m_feiziList[i].id)
            {
                GameMain.GetInstance().Me.m_feiziList[i] = fz;
                break;
            }
        }
        if(type == 1)
        {
            UIHG_LG_AddPanel.Instance.UpdateFeiziList();
            UIHG_LengGong.Instance.SetCount();
            UIHG_LengGong.Instance.UpdateLengGongList();
        }
        else if(type == 2)
        {
            UIHG_LengGong.Instance.SetCount();
            UIHG_LengGong.Instance.UpdateLengGongList();
        }

        
    }

    /// <summary>
    /// Rebuilds the child list and the marriage list wholesale from two nested JSON strings, then
    /// redraws the hall. isClick is set before any parsing, so clicks are already re-enabled even
    /// if parsing throws.
    /// </summary>
    void doHZMarryResult(string str)
    {
        UIManager.Instance.isClick = true;
        JsonData jd = JsonMapper.ToObject(str);
       
        JsonData jsonData = JsonMapper.ToObject((string)jd["HuangZiMarryInfo"]);

        JsonData hzJsonData = JsonMapper.ToObject((string)jd["hzInfo"]);
        GameMain.GetInstance().Me.m_huangziList.Clear();
        if (hzJsonData.IsArray)
        {
            for (int i = 0; i < hzJsonData.Count; i++)
            {
                // Each child record is parsed by doOneHuangZi rather than field by field as in
                // doQingAnResult.
                HuangZi hz = doOneHuangZi(hzJsonData[i]);
                GameMain.GetInstance().Me.m_huangziList.Add(hz);
            }
        }

        GameMain.GetInstance().Me.m_hzMarryInfoList.Clear();
        if (jsonData.IsArray)
        {
            for (int i = 0; i < jsonData.Count; i++)
            {
                HZMarryInfo marryinfo = new HZMarryInfo();
                marryinfo.hzid = (int)jsonData[i]["hzID"];
                marryinfo.fatherName = (string)jsonData[i]["objMasterName"];
                // obj is a nested JSON object, not a string, so it is indexed directly. marryTime
                // is taken from inside obj, not from the outer entry.
                JsonData temp = jsonData[i]["obj"];
                marryinfo.temp.head_id = (int)temp["headId"];
                marryinfo.temp.juewei = (int)temp["jueWei"];
                marryinfo.temp.level = (int)temp["level"];
                marryinfo.temp.sex = (int)temp["sex"];
                marryinfo.temp.skillId = (int)temp["skillId"];
                marryinfo.temp.zhiziId = (int)temp["zhiziId"];
                marryinfo.temp.business = (int)temp["business"];
                marryinfo.temp.politics = (int)temp["politics"];
                marryinfo.temp.agriculture = (int)temp["agriculture"];
                marryinfo.temp.molitary = (int)temp["molitary"];
                marryinfo.temp.name = (string)temp["name"];
                marryinfo.marryTime = (string)temp["marryTime"];

                GameMain.GetInstance().Me.m_hzMarryInfoList.Add(marryinfo);
            }
        }
        UIMainMenu_LongFengDian.Instance.SetBottomInfo();
        UILFD_YiHuanPanel.Instance.UpdateYiHunList();
    }

    /// <summary>
    /// Makes sure the conquest screen exists, activating it if FindObjectOfType finds no instance.
    /// It then rebuilds the unlocked-level list, stores the diplomacy value and soldier count,
    /// selects the first unlocked level and opens the level panel.
    /// </summary>
    void doLevelUnlockResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData unlockJD = JsonMapper.ToObject((string)jd["LevelUnlock"]);
        if(null == FindObjectOfType<UIMainMenu_ZhengFuShiJie>())
        {
            UIManager.Instance.ActiveZhengFuShiJie();
        }
        
        UIZFSJ_GuanKaPanel.Instance.m_UnlockInfoList.Clear();
        for (int i = 0; i < unlockJD.Count; i++)
        {
            UIZFSJ_GuanKaPanel.UnlockInfo info;
            info = new UIZFSJ_GuanKaPanel.UnlockInfo();
            // The country, city and level ids are combined into one id by
            // ZhengZhanLevelData.CreateIntactLevelID.
            info.m_ID = ZhengZhanLevelData.CreateIntactLevelID((int)unlockJD[i]["countryID"], (int)unlockJD[i]["cityID"], (int)unlockJD[i]["levelID"]);
            info.m_Completeness = (int)unlockJD[i]["completeness"];
            UIZFSJ_GuanKaPanel.Instance.m_UnlockInfoList.Add(info);
        }
        UIZFSJ_GuanKaPanel.Instance.wjd = int.Parse((string)jd["waijiaodian"]);
        GameMain.GetInstance().Me.m_nationalPower.m_solider = int.Parse((string)jd["solider"]);
        
        // Index 0 needs at least one unlocked entry. An empty array throws here after the list was
        // cleared, so the level panel is not opened and isClick is not set.
        UIZFSJ_GuanKaPanel.Instance.LevelID = UIZFSJ_GuanKaPanel.Instance.m_UnlockInfoList[0].m_ID;
        UIMainMenu_ZhengFuShiJie.Instance.ActiveLevelPanel();
        UIManager.Instance.isClick = true;
    }

    /// <summary>
    /// Clears both lists but refills only m_data. Each entry is stored through ToString, so numeric
    /// or string entries both become text. Then it sets soldiers, wins and the campaign-order count
    /// and opens the campaign panel.
    /// </summary>
    void doTaFaZhanUnlockResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData unlockJD = JsonMapper.ToObject((string)jd["taofaUnlock"]);
        UIZFSJ_TaoFaBang.Instance.m_data.Clear();
        UIZFSJ_TaoFaBang.Instance.m_nextdata.Clear();
        if (unlockJD.Count > 0)
        {
            for (int i = 0; i < unlockJD.Count; i++)
            {
                UIZFSJ_TaoFaBang.Instance.m_data.Add(unlockJD[i].ToString());
            }

        }
        UIZFSJ_TaoFaBang.Instance.solider = int.Parse((string)jd["solider"]);
        UIZFSJ_TaoFaBang.Instance.winNum = int.Parse((string)jd["wincount"]);
        UIZFSJ_TaoFaBang.Instance.taofaNum = int.Parse((string)jd["taofaling"]);
        UIMainMenu_ZhengFuShiJie.Instance.ActiveTaoFaZhanPanel();
    }

    /// <summary>
    /// Applies a battle result. The winner and the isEnd flag are set first, then soldiers, culture
    /// points, rewards and drop details, and finally the unlocked-level list when the reply has new
    /// entries.
    /// </summary>
    void doLevelCompleteResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        // The try covers a missing or non-numeric WinnerTeam and a missing ZhanDou component.
        // Either case only prints the message, and isEnd and everything after still run.
        try
        {
            int winnerTeam = int.Parse((string)jd["WinnerTeam"]);
            UIZFSJ_AttackPanel.Instance.zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().winner = winnerTeam;
        }
        catch (Exception e)
        {
            print(e.Message);
        }
        UIZFSJ_AttackPanel.Instance.isEnd = true;

        int solider = int.Parse((string)jd["soliderCount"]);
        GameMain.GetInstance().Me.m_nationalPower.m_solider = solider;

        // Despite the key name, the value is assigned as the new culture point total, not added to
        // the old one.
        int curCulture = int.Parse((string)jd["GainculturePoint"]);
        GameMain.GetInstance().Me.m_culturePoint = curCulture;


        UIZFSJ_AttackPanel.Instance.gainMoney = int.Parse((string)jd["money"]);
        UIZFSJ_AttackPanel.Instance.gainCulture = int.Parse((string)jd["cluture"]);
        UIZFSJ_AttackPanel.Instance.consume = int.Parse((string)jd["consumeSolider"]);
        UIZFSJ_AttackPanel.Instance.completeness = int.Parse((string)jd["Completeness"]);
        UIZFSJ_AttackPanel.Instance.enemyCount = int.Parse((string)jd["enemyCount"]);
        UIZFSJ_AttackPanel.Instance.dcID = int.Parse((string)jd["dcID"]);
        UIZFSJ_AttackPanel.Instance.tbCount = int.Parse((string)jd["tbCount"]);
        GameMain.GetInstance().Me.m_tbCount = long.Parse((string)jd["tianbingbCount"]);
        // have is read only when a drop id is present, so the reply may leave it out when dcID is
        // 0.
        if (UIZFSJ_AttackPanel.Instance.dcID != 0)
        {
            UIZFSJ_AttackPanel.Instance.isHave = bool.Parse((string)jd["have"]);
        }
        UIZFSJ_AttackPanel.Instance.SJID = int.Parse((string)jd["shenji"]);
        JsonData unlockJD = JsonMapper.ToObject((string)jd["LevelUnlock"]);
        // An empty unlock array keeps the previous list, but SetInfo still runs.
        if (unlockJD.Count > 0)
        {
            UIZFSJ_GuanKaPanel.Instance.m_UnlockInfoList.Clear();
            for (int i = 0; i < unlockJD.Count; i++)
            {
                UIZFSJ_GuanKaPanel.UnlockInfo info;
                info = new UIZFSJ_GuanKaPanel.UnlockInfo();
                info.m_ID = ZhengZhanLevelData.CreateIntactLevelID((int)unlockJD[i]["countryID"], (int)unlockJD[i]["cityID"], (int)unlockJD[i]["levelID"]);
                info.m_Completeness = (int)unlockJD[i]["completeness"];
                UIZFSJ_GuanKaPanel.Instance.m_UnlockInfoList.Add(info);
            }
        }
        UIZFSJ_GuanKaPanel.Instance.SetInfo();
    }

    /// <summary>
    /// Applies a disaster-relief reply: money (as long), rice, relief count and current fortune
    /// value. The travel panel is then redrawn, and the stored fortune value is passed to its
    /// relief view.
    /// </summary>
    void doZhenZaiResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);

        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse((string)jd["curMoney"]);
        GameMain.GetInstance().Me.m_nationalPower.m_rice = int.Parse((string)jd["curRice"]);
        GameMain.GetInstance().Me.m_zhenzaiNum = int.Parse((string)jd["zzNum"]);
        GameMain.GetInstance().Me.m_curYunshi = int.Parse((string)jd["curYS"]);

        UIMainMenu_YouLi.Instance.SetInfo();
        UIMainMenu_YouLi.Instance.SetZhenZaiInfo(GameMain.GetInstance().Me.m_curYunshi);
    }
}
