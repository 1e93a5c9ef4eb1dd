/*
 * Handles server replies for several game screens: each method parses a JSON string with LitJson,
 * writes the values into the player state under GameMain.GetInstance() and into singleton UI
 * panels, then opens or refreshes a panel or sends a follow-up request through ToServer. Many
 * numbers arrive as strings and go through int.Parse or long.Parse, while others are read as JSON
 * numbers by direct cast. Nested arrays and objects often arrive as JSON text inside a string
 * field and are parsed a second time. Panel fields are filled before the panel's Active, SetInfo
 * or Show call, so the panel draws the new values.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using LitJson;
using ICSharpCode.SharpZipLib.Zip;


/// <summary>
/// 模块消息处理
/// </summary>
public partial class GameMsgProcess : MonoBehaviour { 

    /// <summary>
    /// 转运结果
    /// </summary>
    /// <param name="str"></param>
    private void doZhuanYunResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        // Gold, current fortune and the use count all arrive as numeric strings, so a JSON number
        // in any of these fields fails the string cast.
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)json["gold"]);
        GameMain.GetInstance().Me.m_curYunshi = int.Parse((string)json["curYS"]);
        GameMain.GetInstance().mInfo.zhuanyunCount = int.Parse((string)json["zyCount"]);
        // Both refresh calls come after the state writes, so the panel reads the updated gold and
        // fortune.
        UIMainMenu_YouLi.Instance.SetInfo();
        UIMainMenu_YouLi.Instance.SetYunShiTnfo(GameMain.GetInstance().Me.m_curYunshi);
    }

    /// <summary>
    /// 寻访结果
    /// </summary>
    /// <param name="str"></param>
    private void doXunFangResult(string str)
    {
        JsonData json = LitJson.JsonMapper.ToObject(str);
        int re_type = int.Parse((string)json["type"]);
        int re_id = int.Parse((string)json["extract"]);
        int re_value = int.Parse((string)json["value"]);
        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse((string)json["money"]);
        GameMain.GetInstance().Me.m_nationalPower.m_rice = int.Parse((string)json["rice"]);
        GameMain.GetInstance().Me.m_tili = int.Parse((string)json["tili"]);
        GameMain.GetInstance().Me.m_curYunshi = int.Parse((string)json["curYS"]);
        // Clears the list so it holds only the entries from this reply.
        GameMain.GetInstance().Me.m_zhenbaoNumList.Clear();
        // zbInfo holds groups split by '|', each a comma list of numbers, and every number becomes
        // a PairData whose first value is the group's one-based position; for example "3,5|7"
        // gives (1,3), (1,5), (2,7).
        string[] zbInfo = ((string)json["zbInfo"]).Split('|');
        for (int i = 0; i < zbInfo.Length; i++)
        {
            string[] item = zbInfo[i].Split(',');
            for (int j = 0; j < item.Length; j++)
            {
                PairData data = new PairData();
                data.m_First = i + 1;
                data.m_Second = int.Parse(item[j]);
                GameMain.GetInstance().Me.m_zhenbaoNumList.Add(data);
            }
        }
        // An empty cbtCount means a count of zero; otherwise the second '|' field is used, so
        // "4|2" sets cbtNum to 2.
        if (!"".Equals((string)json["cbtCount"]))
        {
            string[] str1 = ((string)json["cbtCount"]).Split('|');
            UIMainMenu_YouLi.Instance.cbtNum = int.Parse(str1[1]);
        }
        else
        {
            UIMainMenu_YouLi.Instance.cbtNum = 0;
        }
        // Only the result fields are stored here; this method makes no panel refresh call.
        UIMainMenu_YouLi.Instance.re_type = re_type;
        UIMainMenu_YouLi.Instance.re_value = re_value;
        UIMainMenu_YouLi.Instance.re_id = re_id;
    }

    /// <summary>
    /// 更新体力
    /// </summary>
    /// <param name="str"></param>
    private void doUpdateTiLi(string str)
    {
        UIManager.Instance.isClick = true;
        JsonData json = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_tili = int.Parse((string)json["tili"]);
        GameMain.GetInstance().Me.m_curYunshi = int.Parse((string)json["curYS"]);
        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse((string)json["money"]);
        GameMain.GetInstance().Me.m_nationalPower.m_rice = int.Parse((string)json["rice"]);
        string[] strs = ((string)json["propNum"]).Split('|');
        // Opens the YouLi panel when none is in the scene, before its Instance fields are written
        // below.
        if (FindObjectOfType<UIMainMenu_YouLi>() == null)
        {
            UIManager.Instance.ActiveYouLiPanel();  
        }
        // propNum holds two '|' separated numbers: the first goes to propNum and the second to
        // cbtNum, so "6|2" gives 6 and 2.
        UIMainMenu_YouLi.Instance.propNum = int.Parse(strs[0]);
        UIMainMenu_YouLi.Instance.cbtNum = int.Parse(strs[1]);
        // SetInfo runs last so the panel shows the counts just assigned.
        UIMainMenu_YouLi.Instance.SetInfo();
    }

    /// <summary>
    /// 演戏结果
    /// </summary>
    /// <param name="str"></param>
    private void doYanXiResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);

        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse((string)json["curMoney"]);

        // The dachen field is JSON text inside a string, so it is parsed again and handed to
        // UpDateOneDaChenInfo to update that one record.
        JsonData dcJson = JsonMapper.ToObject((string)json["dachen"]);

        UpDateOneDaChenInfo(dcJson);

        // ToString before parsing accepts jxCount as either a JSON number or a numeric string.
        GameMain.GetInstance().mInfo.jxCount = int.Parse(json["jxCount"].ToString());

        // The result text is set before the panel is activated so the opened panel can show it.
        UIYXD_LunZhanPanel.Instance.resultInfo = (string)json["info"];

        UIYXD_LunZhanPanel.Instance.ActiveYanQingPanel();
     
    }

    /// <summary>
    /// 处事结果
    /// </summary>
    /// <param name="str"></param>
    private void doChuShiResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);

        // shijieInfo is a JSON array held as text; each entry's fields are read by direct int
        // cast, so they must be JSON integers.
        JsonData sjJson = JsonMapper.ToObject((string)json["shijieInfo"]);

        // Cleared first; when shijieInfo is not an array the list stays empty.
        UIYXD_RenMianPanel.Instance.m_List.Clear();

        if (sjJson.IsArray)
        {
            for (int i = 0; i < sjJson.Count; i++)
            {
                ShiJie info;
                info = new ShiJie();
                info.dcID = (int)sjJson[i]["dachenId"];
                info.health = (int)sjJson[i]["health"];
                info.happy = (int)sjJson[i]["happy"];
                info.num1 = (int)sjJson[i]["num1"];
                info.num2 = (int)sjJson[i]["num2"];
                info.type = (int)sjJson[i]["type"];
                UIYXD_RenMianPanel.Instance.m_List.Add(info);
            }
        }

        // The declaration text and the entry list are both set before the panel is opened and
        // SetInfo fills it.
        UIYXD_RenMianPanel.Instance.wjxy = (string)json["xuanyan"];

        UIMainMenu_YangXinDian.Instance.ActiveRenMianPanel();

        UIYXD_RenMianPanel.Instance.SetInfo();   
        
    }

    /// <summary>
    /// 角色对战结果
    /// </summary>
    /// <param name="str"></param>
    private void doLunZhanResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);

        // ps picks the screen: 12 feeds the LunZhan panel, 9 feeds the JiaoChang panel, and any
        // other value only updates hzCount and the one dachen record.
        int result = int.Parse((string)json["ps"]);
        int winner = int.Parse((string)json["winner"]);

        GameMain.GetInstance().Me.hzCount = int.Parse((string)json["hzNum"]);

        // skillInfo and shInfo are parallel arrays matched by index, so shInfo needs at least as
        // many entries as skillInfo.
        JsonData skillJson = JsonMapper.ToObject((string)json["skillInfo"]);
        JsonData shJson = JsonMapper.ToObject((string)json["shInfo"]);

        JsonData dachenJson = JsonMapper.ToObject((string)json["dachen"]);

        UpDateOneDaChenInfo(dachenJson);

        // Both skill lists are cleared first, so the duel view shows only this reply's skills.
        if (result == 12)
        {
            UIYXD_LunZhanPanel.Instance.winner = winner;
            UIYXD_LunZhanPanel.Instance.resultInfo = (string)json["awInfo"];
            UIYXD_LunZhanPanel.Instance.duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().list_enemySkill.Clear();
            UIYXD_LunZhanPanel.Instance.duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().list_mySkill.Clear();
            for (int i = 0; i < skillJson.Count; i++)
            {
                PairData item = new PairData();
                item.m_First = int.Parse(skillJson[i].ToString());
                item.m_Second = int.Parse(shJson[i].ToString());
                // The first half of the entries goes to the player's list and the rest to the
                // enemy's; with 6 entries, 0 to 2 are mine and 3 to 5 are the enemy's, and with 5
                // entries, 5/2 = 2, so only 0 and 1 are mine.
                if (i < skillJson.Count / 2)
                {
                    UIYXD_LunZhanPanel.Instance.duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().list_mySkill.Add(item);
                }
                else
                {
                    UIYXD_LunZhanPanel.Instance.duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().list_enemySkill.Add(item);
                }
            }
            UIYXD_LunZhanPanel.Instance.ActiveDuiZhan();
        }
        else if (result == 9)
        {
            UIMainMenu_JiaoChang.Instance.result = winner;
            // In this branch awInfo is parsed as an integer result type, while the branch for 12
            // keeps it as display text.
            UIMainMenu_JiaoChang.Instance.resultType = int.Parse((string)json["awInfo"]);
            UIMainMenu_JiaoChang.Instance.duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().list_enemySkill.Clear();
            UIMainMenu_JiaoChang.Instance.duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().list_mySkill.Clear();
            for (int i = 0; i < skillJson.Count; i++)
            {
                PairData item = new PairData();
                item.m_First = int.Parse(skillJson[i].ToString());
                item.m_Second = int.Parse(shJson[i].ToString());
                if (i < skillJson.Count / 2)
                {
                    UIMainMenu_JiaoChang.Instance.duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().list_mySkill.Add(item);
                }
                else
                {
                    UIMainMenu_JiaoChang.Instance.duizhanPanel.GetComponent<UIYXD_LZ_DuiZhan>().list_enemySkill.Add(item);
                }
            }
            UIMainMenu_JiaoChang.Instance.ActiveDuiZhan();
        }
    }

    /// <summary>
    /// 世界结果
    /// </summary>
    /// <param name="str"></param>
    private void doShiJieResult(string str)
    {
        UIManager.Instance.isClick = true;
        JsonData json = JsonMapper.ToObject(str);
        // Opens the YangXinDian screen when it is absent, so the panel instances below exist
        // before use.
        if (FindObjectOfType<UIMainMenu_YangXinDian>() == null)
        {
            UIManager.Instance.ActiveYangXinDian();
        }
        int time = int.Parse(json["time"].ToString());
        int zjInfo = int.Parse(json["zjInfo"].ToString());
        UIYXD_MainPanel.Instance.zjCount = int.Parse(json["zjCount"].ToString());
        // A nonzero zjInfo rebuilds the visitor list from two parallel arrays, shijie (minister
        // data) and shijieType (owner, type and status); when it is zero the list keeps its
        // previous contents.
        if (zjInfo != 0)
        {
            JsonData sjJson = JsonMapper.ToObject((string)json["shijie"]);
            JsonData sjTypeJson = JsonMapper.ToObject((string)json["shijieType"]);
            if (sjJson.IsArray)
            {
                print("ssss    " + sjJson.Count);
                UIYXD_MainPanel.Instance.m_wailaishijie.Clear();
                for (int i = 0; i < sjJson.Count; i++)
                {
                    print("ssss  1  " + i + "     " + sjJson[i]["daChenId"]);
                    // doOneChenZi turns one JSON entry into a DaChenInfo, and the matching
                    // shijieType entry at the same index fills the rest of the ShiJie.
                    DaChenInfo dcInfo = doOneChenZi(sjJson[i]);
                    ShiJie item;
                    item = new ShiJie();
                    item.zhuren = (string)sjTypeJson[i]["name"];
                    item.sj = dcInfo;
                    item.type = (int)sjTypeJson[i]["type"];
                    item.happy = (int)sjTypeJson[i]["happy"];
                    item.health = (int)sjTypeJson[i]["health"];
                    item.isLeave = (bool)sjTypeJson[i]["leave"];
                    UIYXD_MainPanel.Instance.m_wailaishijie.Add(item);
                }
            }
        }
        JsonData dcJson = JsonMapper.ToObject((string)json["csInfo"]);
        // The player's minister list is replaced, not merged, with the csInfo entries.
        GameMain.GetInstance().Me.m_dachenList.Clear();
        for (int i = 0; i < dcJson.Count; i++)
        {
            DaChenInfo item = doOneChenZi(dcJson[i]);
            GameMain.GetInstance().Me.m_dachenList.Add(item);
        }
        GameMain.GetInstance().mInfo.jxCount = int.Parse((string)json["jxCount"]);
        // Type 1 marks a summons in progress and makes the first visitor the current one.
        if (int.Parse((string)json["type"]) == 1)
        {
            UIYXD_MainPanel.Instance.isZhaoJian = true;
            UIYXD_MainPanel.Instance.curSJ = UIYXD_MainPanel.Instance.m_wailaishijie[0];
        }
        else
        {
            UIYXD_MainPanel.Instance.isZhaoJian = false;
        }
        UIYXD_MainPanel.Instance.lab_time.gameObject.SetActive(false);
        // The countdown shows only when time is positive, no summons count is left, no summons is
        // active and zhaojianCount is below 8; startTime is time + 1, so 30 becomes 31, and
        // otherwise it is 0.
        if (time > 0 && UIYXD_MainPanel.Instance.zjCount == 0 && !UIYXD_MainPanel.Instance.isZhaoJian && GameMain.GetInstance().mInfo.zhaojianCount < 8)
        {
            UIYXD_MainPanel.Instance.lab_time.gameObject.SetActive(true);
            UIYXD_MainPanel.Instance.startTime = time + 1;
        }
        else
        {
            UIYXD_MainPanel.Instance.startTime = 0;
        }
        // The main panel is opened before the award check, so the info panel opens after it when
        // there are tips.
        UIMainMenu_YangXinDian.Instance.ActiveMainPanel();
        int qsInfo = int.Parse(json["qsInfo"].ToString());
        // Only a qsInfo of 0 carries csAwardInfo; the info panel opens only when that array yields
        // at least one tip.
        if (qsInfo == 0)
        {
            JsonData csAwardJson = JsonMapper.ToObject((string)json["csAwardInfo"]);
            UIYXD_InfoPanel.Instance.m_infoList.Clear();


            for (int i = 0; i < csAwardJson.Count; i++)
            {
                string tip = csAwardJson[i].ToString();
                UIYXD_InfoPanel.Instance.m_infoList.Add(tip);
            }
            if (UIYXD_InfoPanel.Instance.m_infoList.Count != 0)
            {
                UIMainMenu_YangXinDian.Instance.ActiveInfoPanel();
            }
        }

    }

    /// <summary>
    /// 八面世界结果
    /// </summary>
    /// <param name="str"></param>
    private void doBaMianShiJieResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);

        // Parses the same entry layout as doChuShiResult, but from the sjInfo field and without
        // opening the panel.
        JsonData sjJson = JsonMapper.ToObject((string)json["sjInfo"]);

        UIYXD_RenMianPanel.Instance.m_List.Clear();

        if (sjJson.IsArray)
        {
            for (int i = 0; i < sjJson.Count; i++)
            {
                ShiJie info;
                info = new ShiJie();
                info.dcID = (int)sjJson[i]["dachenId"];
                info.health = (int)sjJson[i]["health"];
                info.happy = (int)sjJson[i]["happy"];
                info.num1 = (int)sjJson[i]["num1"];
                info.num2 = (int)sjJson[i]["num2"];
                info.type = (int)sjJson[i]["type"];
                UIYXD_RenMianPanel.Instance.m_List.Add(info);
            }          
        }
        // Prop data is applied before the list refresh, and UpdateList uses the panel's current
        // type, so the list matches the tab already selected.
        dealPropInfo((string)json["propInfo"]);
        UIYXD_RM_MingChen.Instance.UpdateList(UIYXD_RenMianPanel.Instance.type);
        UIYXD_RenMianPanel.Instance.SetInfo();
    }

    /// <summary>
    /// 处理世界结果
    /// </summary>
    /// <param name="str"></param>
    private void doShangCiShiJieResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        // Same entry parsing as doBaMianShiJieResult; the result feeds the prop panel instead of
        // the list.
        JsonData sjJson = JsonMapper.ToObject((string)json["sjInfo"]);
        UIYXD_RenMianPanel.Instance.m_List.Clear();
        if (sjJson.IsArray)
        {
            for (int i = 0; i < sjJson.Count; i++)
            {
                ShiJie info;
                info = new ShiJie();
                info.dcID = (int)sjJson[i]["dachenId"];
                info.health = (int)sjJson[i]["health"];
                info.happy = (int)sjJson[i]["happy"];
                info.num1 = (int)sjJson[i]["num1"];
                info.num2 = (int)sjJson[i]["num2"];
                info.type = (int)sjJson[i]["type"];
                UIYXD_RenMianPanel.Instance.m_List.Add(info);
            }
        }
        dealPropInfo((string)json["propInfo"]);
        // GetShiJie returns a nullable ShiJie for the current type, and that value goes unchanged
        // to ShowPropPanel.
        ShiJie? s = UIYXD_RenMianPanel.Instance.GetShiJie(UIYXD_RenMianPanel.Instance.type);
        UIYXD_RenMianPanel.Instance.ShowPropPanel(s);
    }

    /// <summary>
    /// 获取抽签次数
    /// </summary>
    /// <param name="str"></param>
    private void doFindChouQianCount(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        int cqCount = int.Parse((string)json["cqCount"]);
        int type = int.Parse((string)json["type"]);
        // recoverTime may be fractional, so it is parsed as a float and rounded up below.
        float recoverTime = float.Parse((string)json["recoverTime"]);

        // Hides the tip and timer first; they are shown again below only when a wait applies.
        UIMainMenu_QiFu.Instance.TipPanel.SetActive(false);
        UIMainMenu_QiFu.Instance.lab_time.gameObject.SetActive(false);

        UIMainMenu_QiFu.Instance.type = type;

        // When type 1 or 2 has no draws left, the method asks for the next type (1 to 2, 2 to 3)
        // and returns, so the panel is refreshed by the reply to that request; type 3 never
        // chains.
        if (type == 1)
        {
            UIMainMenu_QiFu.Instance.YYNum = cqCount;
            if (cqCount == 0)
            {
                ToServer.GetInstance().AskChouQianCount(2);
                return;
            }
        }
        else if (type == 2)
        {
            UIMainMenu_QiFu.Instance.CYNum = cqCount;
            if (cqCount == 0)
            {
                ToServer.GetInstance().AskChouQianCount(3);
                return;
            }
        }
        else if (type == 3)
        {
            UIMainMenu_QiFu.Instance.GYNum = cqCount;
        }

        // totalnum is the full draw count per type: 3 for type 1, 2 for type 2, 1 for type 3, and
        // 0 for any other type.
        int totalnum = 0;
        if (type == 1)
        {
            totalnum = 3;
        }
        else if (type == 2)
        {
            totalnum = 2;
        }
        else if (type == 3)
        {
            totalnum = 1;
        }

        // With time left, the panel waits for (int)recoverTime + 1 seconds, so 12.4 becomes 13,
        // and shows the tip only while draws are below full; for example, type 2 with 1 draw left
        // shows it.
        if (recoverTime > 0)
        {
            UIMainMenu_QiFu.Instance.isWaiting = true;
            UIMainMenu_QiFu.Instance.recoverTime = (int)recoverTime + 1;
            UIMainMenu_QiFu.Instance.lab_time.gameObject.SetActive(true);
            if (cqCount < totalnum)
            {
                UIMainMenu_QiFu.Instance.isShowTip = true;
            }
            else
            {
                UIMainMenu_QiFu.Instance.isShowTip = false;
            }
        }
        else
        {
            UIMainMenu_QiFu.Instance.isShowTip = false;
            UIMainMenu_QiFu.Instance.isWaiting = false;
            UIMainMenu_QiFu.Instance.recoverTime = 0;
            UIMainMenu_QiFu.Instance.lab_time.gameObject.SetActive(false);
        }
        // ChangeQiFuType runs last, after type, counts and timer state are all set.
        UIMainMenu_QiFu.Instance.ChangeQiFuType();
    }

    /// <summary>
    /// 抽签结果
    /// </summary>
    /// <param name="str"></param>
    private void doChouQianResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        int qwid = int.Parse((string)json["qwId"]);
        int type = int.Parse((string)json["type"]);
        // awardInfo is taken as text through ToString, so it can be an object or a string.
        string info = json["awardInfo"].ToString();
        UIMainMenu_QiFu.Instance.m_qwId = qwid;
        UIMainMenu_QiFu.Instance.ShowQianTong();
        UIMainMenu_QiFu.Instance.itemInfo = info;
        // Asks again for this type's draw count; that reply comes back through doFindChouQianCount
        // and updates the counter and timer.
        ToServer.GetInstance().AskChouQianCount(type);
    }

    /// <summary>
    /// 处事奖励
    /// </summary>
    /// <param name="str"></param>
    private void doCsAwardResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        // csInfo is a JSON array held as text, and each element is stored as its string form for
        // ShowTip.
        JsonData awardJson = JsonMapper.ToObject((string)json["csInfo"]);
        UIYXD_InfoPanel.Instance.m_tipList.Clear();
        for (int i = 0; i < awardJson.Count; i++)
        {
            UIYXD_InfoPanel.Instance.m_tipList.Add(awardJson[i].ToString());
        }
        UIYXD_InfoPanel.Instance.ShowTip();
    }

    /// <summary>
    /// 获取交场初始化信息
    /// </summary>
    /// <param name="str"></param>
    private void doJCChuShiInfo(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        int csID = int.Parse((string)json["csChenZi"]);
        int time = int.Parse((string)json["time"]);
        // Opens the JiaoChang screen when absent, so its Instance is available for the writes
        // below.
        if (FindObjectOfType<UIMainMenu_JiaoChang>() == null)
        {
            UIManager.Instance.ActiveJiaoChang();
        }
        JsonData dcJson = JsonMapper.ToObject((string)json["dcInfo"]);
        // The player's minister list is replaced with the dcInfo entries.
        GameMain.GetInstance().Me.m_dachenList.Clear();
        for (int i = 0; i < dcJson.Count; i++)
        {
            DaChenInfo item = doOneChenZi(dcJson[i]);
            GameMain.GetInstance().Me.m_dachenList.Add(item);
        }

        JsonData failJson = JsonMapper.ToObject((string)json["lastInfo"]);
        UIMainMenu_JiaoChang.Instance.ggInfo.Clear();

        for (int i = 0; i < failJson.Count; i++)
        {
            UIMainMenu_JiaoChang.Instance.ggInfo.Add(failJson[i].ToString());
        }
        // lastEvent is reset to empty and then set to the first lastInfo entry when there is one.
        UIMainMenu_JiaoChang.Instance.lastEvent = string.Empty;
        if (UIMainMenu_JiaoChang.Instance.ggInfo.Count > 0)
        {
            UIMainMenu_JiaoChang.Instance.lastEvent = UIMainMenu_JiaoChang.Instance.ggInfo[0];
        }
        
        UIMainMenu_JiaoChang.Instance.waitTime = time;
        UIMainMenu_JiaoChang.Instance.m_chenziId = csID;
        // csType is read through ToString, so a JSON number or a numeric string both parse.
        UIMainMenu_JiaoChang.Instance.m_chenziState = int.Parse(json["csType"].ToString());
        UIMainMenu_JiaoChang.Instance.ActiveJCMainPanel();
    }

    /// <summary>
    /// 获取初始化交场信息
    /// </summary>
    /// <param name="type">获取对手信息类型</param>
    /// <param name="str"></param>
    private void doJCChuShiResult(string str, int type)
    {
        JsonData json = JsonMapper.ToObject(str);
        UIMainMenu_JiaoChang.Instance.playerName = (string)json["PlayerName"];
        // The opponent's minister count is stored as the raw string, not parsed.
        UIMainMenu_JiaoChang.Instance.playerDcCount = (string)json["PlayerChenziCount"];
        UIMainMenu_JiaoChang.Instance.playerFenshu = int.Parse((string)json["Playerfeushu"]);
        UIMainMenu_JiaoChang.Instance.m_curBloods = int.Parse((string)json["bloods"]);
        UIMainMenu_JiaoChang.Instance.lssxInfo = (string)json["lssx"];
        UIMainMenu_JiaoChang.Instance.playerDc.Clear();
        // Opponent ministers are added only when PlayerChenzi is a JSON array; otherwise playerDc
        // stays empty after the clear.
        JsonData dcJson = JsonMapper.ToObject((string)json["PlayerChenzi"]);
        if (dcJson.IsArray)
        {
            for (int i = 0; i < dcJson.Count; i++)
            {
                DaChenInfo info = doOneChenZi(dcJson[i]);
                UIMainMenu_JiaoChang.Instance.playerDc.Add(info);
            }
        }
        GameMain.GetInstance().Me.m_jcJiFen = int.Parse(json["myJifen"].ToString());
        JsonData myDcJson = JsonMapper.ToObject((string)json["myChenzi"]);
        // myChenzi updates only the one minister the player sent, through UpDateOneDaChenInfo.
        UpDateOneDaChenInfo(myDcJson);

        UIMainMenu_JiaoChang.Instance.ActiveJiaoChangPanel();
        // Gold is read only when type is above zero, and it is written after the panel is
        // activated.
        if (type > 0)
        {
            GameMain.GetInstance().Me.m_Gold = int.Parse(json["gold"].ToString());
        }
    }

    /// <summary>
    /// 获取交场对战信息
    /// </summary>
    /// <param name="type">1 防守任命  2 主动挑战</param>
    /// <param name="str"></param>
    private void doJCDuiZhanInfo(int type,string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        // dzInfo entries become jiaoChaoInfo rows; npValue goes through ToString and long.Parse,
        // so it can exceed the int range.
        JsonData dzJson = JsonMapper.ToObject((string)json["dzInfo"]);
        UIMainMenu_JiaoChang.Instance.m_list.Clear();
        if (dzJson.IsArray)
        {
            for (int i = 0; i < dzJson.Count; i++)
            {
                jiaoChaoInfo info = new jiaoChaoInfo();
                info.player_name = (string)dzJson[i]["playerName"];
                info.player_dcID = (int)dzJson[i]["playerDachenId"];
                info.player_jifen = (int)dzJson[i]["playerJifen"];
                info.time = (string)dzJson[i]["time"];
                info.npValue = long.Parse(dzJson[i]["playerNpvalue"].ToString());
                UIMainMenu_JiaoChang.Instance.m_list.Add(info);
            }
        }
        // Type 1 opens the defence list; any other value opens the challenge list.
        if (type == 1)
        {
            UIMainMenu_JiaoChang.Instance.ActiveFangShou();
        }
        else
        {
            UIMainMenu_JiaoChang.Instance.ActiveChouRen();
        }
    }

    /// <summary>
    /// 查找联盟结果
    /// </summary>
    /// <param name="str"></param>
    private void doFindLMResult(string str)
    {
        UIManager.Instance.isClick = true;
        JsonData json = JsonMapper.ToObject(str);
        int type = int.Parse((string)json["type"]);
        // Type 0 is the player's own alliance state; any other type is a lookup of an alliance by
        // ID.
        if (type == 0)
        {
            UIManager.Instance.ActiveLianMeng();
            // Both fields equal to "0" means the player has no alliance: the join screen opens,
            // myLm.id is set to 0 and the join countdown is loaded.
            if ((string)json["myLmInfo"] == "0" && (string)json["lmInfo"] == "0")
            {
                UIMainMenu_LianMeng.Instance.ActiveLMEnter();
                UILM_MainPanel.Instance.myLm.id = 0;
                UILM_JiaRuPanel.Instance.startTime = int.Parse((string)json["time"]);
            }
            else
            {
                JsonData myLmJson = JsonMapper.ToObject((string)json["myLmInfo"]);
                JsonData lmJson = JsonMapper.ToObject((string)json["lmInfo"]);
                dealMyLmInfo(myLmJson);
                // myLm is replaced with a new record from dealLmInfo, and the leader name and
                // member count are then set from top-level fields.
                UILM_MainPanel.Instance.myLm = dealLmInfo(lmJson);
                GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse(json["money"].ToString());
                UILM_MainPanel.Instance.myLm.mengzhuName = (string)json["mz"];
                UILM_MainPanel.Instance.myLm.memNum = int.Parse((string)json["memberNum"]);

                // The announcement list is rebuilt from ggInfo before the main panel opens.
                JsonData ggJson = JsonMapper.ToObject((string)json["ggInfo"]);
                UIMainMenu_LianMeng.Instance.m_list.Clear();
                for (int i = 0; i < ggJson.Count; i++)
                {
                    UIMainMenu_LianMeng.Instance.m_list.Add(ggJson[i].ToString());
                }
                UIMainMenu_LianMeng.Instance.ActiveLMMainPanel();
            }
        }
        else
        {
            // A lmInfo of "0" means no alliance has that ID, so the result panel is hidden and a
            // message box is shown.
            if ((string)json["lmInfo"] == "0")
            {
                UILM_JiaRuPanel.Instance.resultPanel.SetActive(false);
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("查询失败,该联盟ID不存在");
            }
            else
            {
                JsonData lmJson = JsonMapper.ToObject((string)json["lmInfo"]);
                // The lookup result is built by direct casts with only the fields the join panel
                // uses, not through dealLmInfo.
                LianMeng lmInfo = new LianMeng();
                lmInfo.id = (int)lmJson["id"];
                lmInfo.level = (int)lmJson["level"];
                lmInfo.name = (string)lmJson["name"];
                lmInfo.money = (int)lmJson["money"];
                lmInfo.xuanyan = (string)lmJson["xuanyan"];
                lmInfo.completeValue = (int)lmJson["completeValue"];
                lmInfo.mengzhuName = (string)json["mz"];
                lmInfo.memNum = int.Parse((string)json["memberNum"]);
                UILM_JiaRuPanel.Instance.resultPanel.SetActive(true);
                UILM_JiaRuPanel.Instance.SetSelectInfo(lmInfo);
            }
        }
    }

    /// <summary>
    /// Copies the player's own rank, contribution and count into selfInfo by direct int cast, so
    /// these fields must be JSON integers.
    /// </summary>
    private void dealMyLmInfo(JsonData myInfo)
    {
        UILM_MainPanel.Instance.selfInfo.position = (int)myInfo["lmPosition"];
        UILM_MainPanel.Instance.selfInfo.contribution = (int)myInfo["lmContribution"];
        UILM_MainPanel.Instance.selfInfo.jxCount = (int)myInfo["jZCount"];
    }

    /// <summary>
    /// 处理联盟结果
    /// </summary>
    /// <param name="lmInfo"></param>
    private LianMeng dealLmInfo(JsonData lmInfo)
    {
        // Every numeric field goes through ToString and Parse, so each accepts a JSON number or a
        // numeric string; gonggao is cast directly and must be a string.
        return new LianMeng()
        {
            id = int.Parse(lmInfo["id"].ToString()),
            level = int.Parse(lmInfo["level"].ToString()),
            exp = int.Parse(lmInfo["exp"].ToString()),
            name = lmInfo["name"].ToString(),
            money = int.Parse(lmInfo["money"].ToString()),
            xuanyan = lmInfo["xuanyan"].ToString(),
            completeValue = int.Parse(lmInfo["completeValue"].ToString()),
            qjLevel = lmInfo["qjLevel"].ToString(),
            mc_bus = int.Parse(lmInfo["mc_bus"].ToString()),
            mc_agr = int.Parse(lmInfo["mc_agr"].ToString()),
            mc_mol = int.Parse(lmInfo["mc_mol"].ToString()),
            mc_pol = int.Parse(lmInfo["mc_pol"].ToString()),
            combatAbility = float.Parse(lmInfo["combatAbility"].ToString()),
            gonggao = (string)lmInfo["gonggao"]
         };
    }

    /// <summary>
    /// 处理创建联盟结果
    /// </summary>
    /// <param name="str"></param>
    private void doCreateLMResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        // Gold is updated because creating an alliance costs gold.
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)json["gold"]);
        JsonData myLmJson = JsonMapper.ToObject((string)json["myLmInfo"]);
        JsonData lmJson = JsonMapper.ToObject((string)json["lmInfo"]);
        // Fields are written into the existing myLm and selfInfo objects; any field missing from
        // this reply keeps its previous value.
        UILM_MainPanel.Instance.selfInfo.position = (int)myLmJson["lmPosition"];
        UILM_MainPanel.Instance.selfInfo.contribution = (int)myLmJson["lmContribution"];
        UILM_MainPanel.Instance.myLm.id = (int)lmJson["id"];
        UILM_MainPanel.Instance.myLm.level = (int)lmJson["level"];
        UILM_MainPanel.Instance.myLm.name = (string)lmJson["name"];
        UILM_MainPanel.Instance.myLm.money = (int)lmJson["money"];
        UILM_MainPanel.Instance.myLm.xuanyan = (string)lmJson["xuanyan"];
        UILM_MainPanel.Instance.myLm.completeValue = (int)lmJson["completeValue"];
        UILM_MainPanel.Instance.myLm.mengzhuName = (string)json["mz"];
        // The member count is read from memNum here, while doFindLMResult reads memberNum.
        UILM_MainPanel.Instance.myLm.memNum = int.Parse((string)json["memNum"]);
        UIMainMenu_LianMeng.Instance.ActiveLMMainPanel();
    }

    /// <summary>
    /// 处理加入联盟结果
    /// </summary>
    /// <param name="str"></param>
    private void doJoinLMResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        JsonData myLmJson = JsonMapper.ToObject((string)json["myLmInfo"]);
        JsonData lmJson = JsonMapper.ToObject((string)json["lmInfo"]);
        // Like doCreateLMResult, this updates myLm in place, and it also fills qjLevel, the four
        // mc_ values and combatAbility.
        UILM_MainPanel.Instance.selfInfo.position = (int)myLmJson["lmPosition"];
        UILM_MainPanel.Instance.selfInfo.contribution = (int)myLmJson["lmContribution"];
        UILM_MainPanel.Instance.myLm.id = (int)lmJson["id"];
        UILM_MainPanel.Instance.myLm.level = (int)lmJson["level"];
        UILM_MainPanel.Instance.myLm.name = (string)lmJson["name"];
        UILM_MainPanel.Instance.myLm.money = (int)lmJson["money"];
        UILM_MainPanel.Instance.myLm.xuanyan = (string)lmJson["xuanyan"];
        UILM_MainPanel.Instance.myLm.completeValue = (int)lmJson["completeValue"];
        UILM_MainPanel.Instance.myLm.qjLevel = (string)lmJson["qjLevel"];
        UILM_MainPanel.Instance.myLm.mc_bus = (int)lmJson["mc_bus"];
        UILM_MainPanel.Instance.myLm.mc_agr = (int)lmJson["mc_agr"];
        UILM_MainPanel.Instance.myLm.mc_mol = (int)lmJson["mc_mol"];
        UILM_MainPanel.Instance.myLm.mc_pol = (int)lmJson["mc_pol"];
        UILM_MainPanel.Instance.myLm.combatAbility = (int)lmJson["combatAbility"];
        UILM_MainPanel.Instance.myLm.mengzhuName = (string)json["mz"];
        UILM_MainPanel.Instance.myLm.memNum = int.Parse((string)json["memNum"]);
        UIMainMenu_LianMeng.Instance.ActiveLMMainPanel();
    }

    /// <summary>
    /// 快速翻牌结果
    /// </summary>
    /// <param name="str"></param>
    private void doQuickFanPaiZiResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        // feiziData, bornData and jifenData are parallel arrays matched by index, and each index
        // becomes one ThreeData (consort ID, born flag, points gained).
        JsonData feiziJson = JsonMapper.ToObject((string)json["feiziData"]);
        JsonData bornJson = JsonMapper.ToObject((string)json["bornData"]);
        JsonData jifenJson = JsonMapper.ToObject((string)json["jifenData"]);
        UIHG_SanGongLiuYuan.Instance.m_result.Clear();
        if (feiziJson.IsArray)
        {
            for (int i = 0; i < feiziJson.Count; i++)
            {
                ThreeData d = new ThreeData();
                d.m_First = (int)feiziJson[i];
                d.m_Second = (int)bornJson[i];
                d.m_third = (int)jifenJson[i];
                UIHG_SanGongLiuYuan.Instance.m_result.Add(d);
            }
        }
        // ShowResult(1) presents the quick multi-card result; SetCount refreshes the counter after
        // it.
        UIHG_SanGongLiuYuan.Instance.ShowResult(1);
        UIHG_SanGongLiuYuan.Instance.SetCount();
        GameMain.GetInstance().Me.m_hgjifen = int.Parse((string)json["hgjifen"]);

        // Asks again for consort data so the local list reflects the new results.
        ToServer.GetInstance().AskFeiziData(4);
    }

    /// <summary>
    /// 纳沙结果
    /// </summary>
    private void doNaShaResult(string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_hgjifen = int.Parse((string)json["hgjifen"]);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)json["gold"]);
        UIHG_SanGongLiuYuan.Instance.m_result.Clear();
        // A single result is built from top-level fields, and the list holds only that entry.
        ThreeData d = new ThreeData();
        d.m_First = int.Parse((string)json["feiziID"]);
        d.m_Second = int.Parse((string)json["isBorn"]);
        d.m_third = int.Parse((string)json["gainJF"]);
        UIHG_SanGongLiuYuan.Instance.m_result.Add(d);
        JsonData fzJson = JsonMapper.ToObject(json["feiziInfo"].ToString());
        // feiziInfo is reparsed from its string form, and UpdateOneFzInfo applies it before the
        // NaSha panel refreshes.
        UpdateOneFzInfo(fzJson);
        UINaShaPanel.instance.SetInfo();
        UIHG_SanGongLiuYuan.Instance.sjID = int.Parse((string)json["sjID"]);
        // sjID is set before ShowResult(2), the single-selection result view.
        UIHG_SanGongLiuYuan.Instance.ShowResult(2);

        ToServer.GetInstance().AskFeiziData(4);

        // Consort and prince data are both requested again, since this result can change both.
        ToServer.GetInstance().AskHuangziData(4, true);
    }

    /// <summary>
    /// 获取一张翻牌结果
    /// </summary>
    /// <param name="str"></param>
    private void doOneFeiziResult(int type,string str)
    {
        JsonData json = JsonMapper.ToObject(str);
        JsonData feiziJson = JsonMapper.ToObject((string)json["feizi"]);
        // The reply's consort replaces the entry with the same id in m_feiziList; when no id
        // matches, the list is left unchanged.
        FeiZi f = doOneFzInfo(feiziJson);
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            if (f.id == GameMain.GetInstance().Me.m_feiziList[i].id)
            {
                GameMain.GetInstance().Me.m_feiziList[i] = f;
                break;
            }
        }
        // Type 1 refreshes the detail view, clears the consort grid and asks for consort data
        // again; type 2 refreshes only the detail view; other types only update the list.
        if (type == 1)
        {
            UIDetail_FeiWei.Instance.SetDetailInfo(f.headId);
            UIManager.Instance.ClearGirdItem(UISGLY_FeiWeiPanel.instance.m_template);
            ToServer.GetInstance().AskFeiziData(4);
        }
        else if (type == 2)
        {
            UIDetail_FeiWei.Instance.SetDetailInfo(f.headId);
        }
    }
}
