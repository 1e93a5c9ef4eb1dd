/*
 * Turns server replies, each a JSON string, into client state and UI updates for the shop, ranking
 * boards, alliance dungeon, zombie battles, messages, rewards and marriage screens. Each handler
 * parses the reply with LitJson and writes the values into the player object from
 * GameMain.GetInstance().Me or into fields of singleton panel instances. Only after that does it
 * call a panel method that shows or refreshes the view, so the view reads the new data. Many
 * fields are strings holding nested JSON or delimited lists, which are parsed a second time and
 * converted with int.Parse or long.Parse. Several reward handlers share the UIManager.Instance.str
 * list, and some end by sending follow-up requests through ToServer.
 */
using UnityEngine;
using LitJson;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System;


public partial class GameMsgProcess : MonoBehaviour
{  
    /// <summary>
    /// Dispatches on "type": 1–3 fill the store's pair list, 4–5 fill the JinLuanDian pair list,
    /// and 6 only sets a flag. Any other value changes nothing.
    /// </summary>
    void doBuyInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);

        int type = int.Parse((string)jd["type"]);
        // This branch also takes 0 and negative types. They clear and refill m_INFO but open no
        // panel.
        if (type <= 3)
        {
            UIMainMenu_Store.Instance.m_INFO.Clear();
            // "INFO" is itself a JSON array encoded as a string. An empty string leaves the list
            // cleared and still opens the panel.
            if (!((string)jd["INFO"]).Equals(string.Empty))
            {
                JsonData tempjs = JsonMapper.ToObject((string)jd["INFO"]);
                for (int i = 0; i < tempjs.Count; i++)
                {
                    // Each element has the form "first|second". For example "3|1" becomes a
                    // PairData with m_First 3 and m_Second 1. An element without a '|' throws on
                    // strs[1].
                    string[] strs = ((string)tempjs[i]).Split('|');
                    PairData pd = new PairData();
                    pd.m_First = int.Parse(strs[0]);
                    pd.m_Second = int.Parse(strs[1]);
                    UIMainMenu_Store.Instance.m_INFO.Add(pd);
                }
            }
            if (type == 1)
            {
                UIMainMenu_Store.Instance.ActiveChongzhiLiBao();
            }
            else if (type == 2)
            {
                UIMainMenu_Store.Instance.ActiveTeMai();
            }
            else if (type == 3)
            {
                UIMainMenu_Store.Instance.ActiveHuodongLiBao();
            }
        }
        else if (type == 4 || type == 5)
        {
            // This is the same decoding as the store branch, but it fills the JinLuanDian panel's
            // list.
            UIMainMenu_JinLuanDian.Instance.m_Info.Clear();
            if (!((string)jd["INFO"]).Equals(string.Empty))
            {
                JsonData tempjs = JsonMapper.ToObject((string)jd["INFO"]);
                for (int i = 0; i < tempjs.Count; i++)
                {
                    string[] strs = ((string)tempjs[i]).Split('|');
                    PairData pd = new PairData();
                    pd.m_First = int.Parse(strs[0]);
                    pd.m_Second = int.Parse(strs[1]);
                    UIMainMenu_JinLuanDian.Instance.m_Info.Add(pd);
                }
            }
            if (type == 4)
            {
                UIMainMenu_JinLuanDian.Instance.ActiveLiBao();
            }
            else if(type == 5)
            {
                UIMainMenu_JinLuanDian.Instance.ActiveXianShiLiBao();
            }
        }
        else if (type == 6)
        {
            
            // isGetSC is only ever set to true here. An empty or zero-length INFO array leaves its
            // earlier value in place.
            if (!((string)jd["INFO"]).Equals(string.Empty))
            {
                JsonData jc = JsonMapper.ToObject((string)jd["INFO"]);
                if (jc.Count > 0)
                {
                    UIManager.Instance.isGetSC = true;
                }
            }
        }
    }

    void doPangdanResult(string str)
    {
        // "pdInfo" is a JSON array carried inside a string. Each entry is kept as a raw string for
        // the panels to interpret.
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempjd = JsonMapper.ToObject((string)jd["pdInfo"]);
        int ps = int.Parse((string)jd["ps"]);
        // Boards 24, 25 and 26 each store into their own list on the ranking panel. Every other
        // board id goes into the shared GameMain.m_PangDanInfo list.
        if (ps == 24)
        {
            UINP_Paihangbang.instance.m_glPang.Clear();
            for (int i = 0; i < tempjd.Count; i++)
            {
                UINP_Paihangbang.instance.m_glPang.Add((string)tempjd[i]);
            }
        }
        else if (ps == 26)
        {
            UINP_Paihangbang.instance.m_zgPang.Clear();
            for (int i = 0; i < tempjd.Count; i++)
            {
                UINP_Paihangbang.instance.m_zgPang.Add((string)tempjd[i]);
            }
        }
        else if (ps == 25)
        {
            UINP_Paihangbang.instance.m_mrPang.Clear();
            for (int i = 0; i < tempjd.Count; i++)
            {
                UINP_Paihangbang.instance.m_mrPang.Add((string)tempjd[i]);
            }
        }
        else
        {
            GameMain.GetInstance().m_PangDanInfo.Clear();
            for (int i = 0; i < tempjd.Count; i++)
            {
                GameMain.GetInstance().m_PangDanInfo.Add((string)tempjd[i]);
            }
        }

        // "value" is parsed for every board id, so the reply must contain it even when the chosen
        // branch does not use it.
        int value = int.Parse((string)jd["value"]);
        // Second dispatch on ps. It picks which panel to open or refresh after the list above has
        // been filled. Ids with no branch here only update the stored list.
        if (ps == 10)
        {
            UIMainMenu_LianMeng.Instance.ActiveLMPangDanPanel();
        }
        else if (ps == 22)
        {
            UIHG_HouGongShiLi.Instance.curValue = value;
            UIMainMenu_HouGong.Instance.ActiveShiLiPanel();
        }
        else if (ps == 34)
        {
            UIYMLX_PangDan.Instance.curjfValue = value;
            UIYMLX_PangDan.Instance.ShowJiFenPang();
        }
        else if (ps == 35)
        {
            UIYMLX_PangDan.Instance.ShowJiShaPang();

        }
        else if (ps == 36)
        {
            UIYMLX_PangDan.Instance.ShowMingChenPang();
        }
        else if (ps == 9)
        {
            UIMainMenu_JiaoChang.Instance.curValue = value;
            UIMainMenu_JiaoChang.Instance.ShowBangDanPanel();
        }
        else if (ps == 24)
        {
            // mbCount is set before UpdateList so the refreshed list shows the current count.
            UINP_Paihangbang.instance.mbCount = (string)jd["mbCount"];
            UINP_Paihangbang.instance.UpdateList(ps);
            UINP_Paihangbang.instance.UpdateList(ps);
        }
        else if(ps == 25 || ps == 26)
        {
            // Boards 25 and 26 also pass the player's own value to the panel, which board 24 does
            // not.
            UINP_Paihangbang.instance.mbCount = (string)jd["mbCount"];
            UINP_Paihangbang.instance.value = value;
            UINP_Paihangbang.instance.UpdateList(ps);
            UINP_Paihangbang.instance.UpdateList(ps);
        }
        else if (ps == 15)
        {
            UIHG_TaiHeDian.Instance.ActiveBangDanPanel();
        }
        else if (ps == 32)
        {
            UIZFSJ_ZhengZhanBang.Instance.curValue = value;
            UIMainMenu_ZhengFuShiJie.Instance.ActiveZhengZhanPangPanel();
        }
        else if (ps == 37 || ps == 38)
        {
            UIYXD_BangDanPanel.Instance.UpdateList();
        }
    }

    /// <summary>
    /// Handles the reply to a ranking-board action: it updates counters and gold, then shows the
    /// result.
    /// </summary>
    void doMoBaiReslt(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        UINP_Paihangbang.instance.mbCount = (string)jd["mbCount"];
        UINP_Paihangbang.instance.type = int.Parse((string)jd["type"]);
        // "shenji" is passed on to doShenJiTip before the gold and result are applied.
        doShenJiTip((string)jd["shenji"]);
        int gainGold = int.Parse((string)jd["gainGold"]);
        string mbObj = (string)jd["mbObj"];
        // The new gold total replaces the stored one. The two SetMainInfo calls then refresh both
        // gold displays so the main menu and the JinLuanDian panel agree.
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        mainManage.Instance.SetMainInfo(UIMainMenu_JinLuanDian.Instance.m_gold);

        // Runs last, after mbCount, type and gold are already updated.
        UINP_Paihangbang.instance.ShowMbResult(mbObj, gainGold);
    }

    /// <summary>
    /// Stores the result of a TaoFa battle in the battle panel and the player's national-power
    /// fields. It does not open any panel itself.
    /// </summary>
    void doTaFaResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        // "result" goes to the fight panel's winner field, reached through GetComponent on
        // mzhandouPanel, which must carry a UIZFSJ_ZhanDouPanel.
        UIZFSJ_TaoFaBang.Instance.mzhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().winner = int.Parse((string)jd["result"]);
        UIZFSJ_TaoFaBang.Instance.gainResult = (string)jd["gainGaojiAward"];
        UIZFSJ_TaoFaBang.Instance.gainBase = (string)jd["baseAward"];
        GameMain.GetInstance().Me.m_nationalPower.m_combatWinCount = int.Parse((string)jd["winCount"]);
        GameMain.GetInstance().Me.m_nationalPower.m_solider = int.Parse((string)jd["mySolider"]);
        GameMain.GetInstance().Me.m_culturePoint = int.Parse((string)jd["cpoint"]);
        UIZFSJ_TaoFaBang.Instance.solider = int.Parse((string)jd["solider"]);
        // This key is read through ToString instead of a string cast, so a plain JSON number is
        // accepted here as well as a string.
        UIZFSJ_TaoFaBang.Instance.gainTb = int.Parse(jd["gainTianBing"].ToString());
        // Copied from the win count assigned a few lines above, so both always hold the same
        // number after this handler.
        UIZFSJ_TaoFaBang.Instance.winNum = GameMain.GetInstance().Me.m_nationalPower.m_combatWinCount;
        JsonData tempjs = JsonMapper.ToObject((string)jd["tfInfo"]);
        // Uses long.Parse, so the count may exceed the int range that the other fields here are
        // limited to.
        GameMain.GetInstance().Me.m_tbCount = long.Parse((string)jd["tianbCount"]);
        UIZFSJ_TaoFaBang.Instance.m_nextdata.Clear();
        // m_nextdata is cleared before this check, so an empty "tfInfo" array leaves the list
        // empty.
        if (tempjs.Count > 0)
        {
            for (int i = 0; i < tempjs.Count; i++)
            {
                UIZFSJ_TaoFaBang.Instance.m_nextdata.Add(tempjs[i].ToString());
            }
        }
    }

    /// <summary>
    /// Ignores the reply body and only asks the server again for the HuangziData, using arguments 1
    /// and true.
    /// </summary>
    void doQuMingResult(string str)
    {
        ToServer.GetInstance().AskHuangziData(1, true);
    }

    /// <summary>
    /// Each entry of "fbInfo" is stored as a raw string for the dungeon main panel. The list is
    /// replaced, not appended to.
    /// </summary>
    void doLmfbOpenResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempjs = JsonMapper.ToObject((string)jd["fbInfo"]);
        UILM_FuBenPanel.Instance.mainItemInfo.Clear();
        for (int i = 0; i < tempjs.Count; i++)
        {
            string temp = (string)tempjs[i];
            UILM_FuBenPanel.Instance.mainItemInfo.Add(temp);
        }
        UILM_FuBenPanel.Instance.ActiveFBMainPanel();
    }

    void doKaiZhanOfLmfbResult(string str)
    {
        // The request for the damage list for the current bossId is sent before this reply is
        // parsed. Its own reply arrives later through doRecoverDcResult with ps 10.
        ToServer.GetInstance().AskLmfbDcInfo(UILM_FuBenPanel.Instance.bossId);
        JsonData jd = JsonMapper.ToObject(str);
        // The boss's remaining blood comes from the "fbInfo" key and must be an integer string.
        UILM_FuBenPanel.Instance.bossBlood = int.Parse((string)jd["fbInfo"]);
        UILM_FuBenPanel.Instance.shanghai = int.Parse((string)jd["shz"]);
        UILM_FuBenPanel.Instance.gainContribute = int.Parse((string)jd["gainValue"]);
        // Reads the "solider" key into m_tbCount.
        GameMain.GetInstance().Me.m_tbCount = long.Parse ((string)jd["solider"]);
        // The result panel is only refreshed when it is already visible. If it is hidden, the new
        // values are stored and wait until it opens.
        if (UILM_FuBenPanel.Instance.resultPanel.activeSelf)
        {
            UILM_FuBenPanel.Instance.ShowResultPanel();
            UILM_FuBenPanel.Instance.UpdateBloodsInfo();
        }
    }

    /// <summary>
    /// Replaces the info list with the raw strings from "dzInfo" and then opens the info panel.
    /// </summary>
    void doZhanSunResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempjs = JsonMapper.ToObject((string)jd["dzInfo"]);
        UILM_FuBenPanel.Instance.infoItemInfo.Clear();
        for (int i = 0; i < tempjs.Count; i++)
        {
            string temp = (string)tempjs[i];
            UILM_FuBenPanel.Instance.infoItemInfo.Add(temp);
        }
        UILM_FuBenPanel.Instance.ActiveInfoPanel();
    }

    /// <summary>
    /// "type" decides which balance the dungeon-opening cost is taken from.
    /// </summary>
    void doOpenLmfbResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int type = int.Parse((string)jd["type"]);
        if (type == 1)
        {//type 1使用银两
            // Any other type is treated as paid from the alliance's money, which is stored on
            // myLm.
            GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        }
        else
        {
            UILM_MainPanel.Instance.myLm.money = int.Parse((string)jd["lmMoney"]);
        }
        // After either balance is updated, the open dungeon info is requested again, so the panel
        // updates only when that reply arrives.
        ToServer.GetInstance().AskFindOpenLmfbInfo();
    }

    void doUpTianBing(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        // "levelInfo" is a '|' separated list of integers. For example "3|0|5" becomes the list
        // [3, 0, 5]. An empty entry makes int.Parse throw.
        string[] tempTb = ((string)jd["levelInfo"]).Split('|');
        GameMain.GetInstance().Me.m_shenxianLevel.Clear();
        for (int i = 0; i < tempTb.Length; i++)
        {
            GameMain.GetInstance().Me.m_shenxianLevel.Add(int.Parse(tempTb[i]));
        }
        int gold = int.Parse((string)jd["gold"]);
        GameMain.GetInstance().Me.m_Gold = gold;
        // The gold text is refreshed before SetTianBingInfo so both displays reflect this reply.
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        mainManage.Instance.SetTianBingInfo();
    }

    void doYaoZhanResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        string tempstr = (string)jd["info"];
        // "info" holds "batchId,count". For example "7,120000" sets piciID to 7 and yaozuCount to
        // 120000, and the count is parsed as a long.
        string[] infos = tempstr.Split(',');
        UIMainMenu_JiangShiFuBen.Instance.piciID = int.Parse(infos[0]);
        UIMainMenu_JiangShiFuBen.Instance.yaozuCount = long.Parse(infos[1]);

        // Each "recoverList" entry has the form "a,b" and becomes a PairData. The same format is
        // parsed in doRecoverDcResult.
        JsonData tempJD = JsonMapper.ToObject((string)jd["recoverList"]);
        UIMainMenu_JiangShiFuBen.Instance.m_zdList.Clear();
        for (int i = 0; i < tempJD.Count; i++)
        {
            string[] tempInfo = tempJD[i].ToString().Split(',');
            PairData pd = new PairData();
            pd.m_First = int.Parse(tempInfo[0]);
            pd.m_Second = int.Parse(tempInfo[1]);
            UIMainMenu_JiangShiFuBen.Instance.m_zdList.Add(pd);
        }
        UIMainMenu_JiangShiFuBen.Instance.ActiveZhanDouPanel();
    }

    /// <summary>
    /// Gold is always updated, but the recover list is only applied for ps 17 (the zombie battle
    /// list) or ps 10 (the alliance dungeon list). Other ps values only change gold.
    /// </summary>
    void doRecoverDcResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempJD = JsonMapper.ToObject((string)jd["recoverList"]);
        int ps = int.Parse((string)jd["ps"]);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        // This refresh goes through UIManager.Instance, while other handlers here use
        // mainManage.Instance. Both are passed the same m_GoldText label.
        UIManager.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        if (ps == 17)
        {
            UIMainMenu_JiangShiFuBen.Instance.m_zdList.Clear();
            for (int i = 0; i < tempJD.Count; i++)
            {
                string[] tempInfo = tempJD[i].ToString().Split(',');
                PairData pd = new PairData();
                pd.m_First = int.Parse(tempInfo[0]);
                pd.m_Second = int.Parse(tempInfo[1]);
                UIMainMenu_JiangShiFuBen.Instance.m_zdList.Add(pd);
            }
            UIMainMenu_JiangShiFuBen.Instance.UpdateMcList();
        }
        else if (ps == 10)
        {
            UILM_FuBenPanel.Instance.m_dcInfo.Clear();
            for (int i = 0; i < tempJD.Count; i++)
            {
                string[] tempInfo = tempJD[i].ToString().Split(',');
                PairData pd = new PairData();
                pd.m_First = int.Parse(tempInfo[0]);
                pd.m_Second = int.Parse(tempInfo[1]);
                UILM_FuBenPanel.Instance.m_dcInfo.Add(pd);
            }
            UILM_FuBenPanel.Instance.UpdateDCList();
        }
    }

    /// <summary>
    /// ps is a 1-based slot number used as ps - 1 into m_data, so it must be at least 1 and no
    /// larger than the array's length. For example ps 2 writes m_data[1].
    /// </summary>
    void doAcceptFeiZiTaskResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int time = int.Parse((string)jd["time"]);
        int ps = int.Parse((string)jd["ps"]);
        int feiZiId = int.Parse((string)jd["feiziID"]);
        int taskId = int.Parse((string)jd["taskID"]);
        UIHG_JTD_ZhiXingPanel.instance.m_data[ps - 1].feiziId = feiZiId;
        UIHG_JTD_ZhiXingPanel.instance.m_data[ps - 1].taskId = taskId;
        UIHG_JTD_ZhiXingPanel.instance.m_data[ps - 1].taskTime = time;
        // Marks the slot as waiting after the task, concubine and time are stored, then makes it
        // the selected index before the panel opens.
        UIHG_JTD_ZhiXingPanel.instance.m_data[ps - 1].isWaiting = true;
        UIHG_JTD_ZhiXingPanel.instance.index = ps - 1;
        UIHG_JiaoTaiDianPanel.instance.ActiveZhiXingPanel();
    }

    /// <summary>
    /// ActiveMsgBox runs first because FindObjectOfType only finds active objects. If no
    /// UIMsgTipBox exists at that point, SetInfo is called on null.
    /// </summary>
    void doMsgBoxResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        string msg = (string)jd["msg"];
        UIManager.Instance.ActiveMsgBox();
        GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo(msg);
    }

    /// <summary>
    /// "info" is read through ToString and parsed again as an array. Its entries replace the
    /// message list before the message panel opens.
    /// </summary>
    void doSystenMsgResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempjs = JsonMapper.ToObject(jd["info"].ToString());
        UIMainMenu_Message.Instance.m_infoList.Clear();
        for (int i = 0; i < tempjs.Count; i++)
        {
            UIMainMenu_Message.Instance.m_infoList.Add(tempjs[i].ToString());
        }
        mainManage.Instance.ActiveMessagePanel();
    }

    /// <summary>
    /// With type 1, "propInfo" lists rewards as "itemId,count" entries joined by '&amp;'. With any
    /// other type it holds a single amount shown in a text message.
    /// </summary>
    void doGetSysMsgItemrResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        string propInfo = jd["propInfo"].ToString();
        int type = int.Parse(jd["type"].ToString());
        string txt = string.Empty;
        if (type == 1)
        {
            // The shared reward list is created on first use and then cleared, so the item tip
            // only shows this reply's rewards.
            if (UIManager.Instance.str == null)
            {
                UIManager.Instance.str = new List<string>();
            }
            UIManager.Instance.str.Clear();
            if (propInfo.Contains("&"))
            {
                string[] tempInfo = propInfo.Split('&');
                for (int i = 0; i < tempInfo.Length; i++)
                {
                    string[] tempS = tempInfo[i].Split(',');
                    ItemInfo info = GameData.GetInstance().GetItemInfo(int.Parse(tempS[0]));
                    // Each entry becomes "itemName,count". For example "12,3" gives the name of
                    // item 12 followed by ",3". The id has to be known to GetItemInfo, because its
                    // name is read directly.
                    txt = info.name + "," + tempS[1];
                    UIManager.Instance.str.Add(txt);
                }
            }
            else
            {
                string[] tempS = propInfo.Split(',');
                ItemInfo info = GameData.GetInstance().GetItemInfo(int.Parse(tempS[0]));
                txt = info.name + "," + tempS[1];
                UIManager.Instance.str.Add(txt);
            }
            UIManager.Instance.ActiveItemTip();
        }
        else
        {
            // propInfo is appended to this prefix as is, so for example "5" appears after the
            // prefix text.
            txt = "宴会活跃值 +" + propInfo;
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo(txt);
        }
        // These run for both types: points and gold are stored, and then system messages and props
        // are requested again.
        GameMain.GetInstance().Me.m_yhhyz = int.Parse(jd["yhJiFen"].ToString());
        GameMain.GetInstance().Me.m_Gold = int.Parse(jd["gold"].ToString());
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        ToServer.GetInstance().AskSysMsg();
        ToServer.GetInstance().AskProp(0);
    }

    /// <summary>
    /// Builds the file name from the version number. For example version 12 checks
    /// persistentDataPath + "/Resources_12.zip". LoadData receives true when that file is absent
    /// and false when it exists.
    /// </summary>
    void doVersion(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int versin = int.Parse(jd["version"].ToString());
        print(Application.persistentDataPath);
        if (!File.Exists(Application.persistentDataPath + "/Resources_" + versin + ".zip"))
        {
            ttz.Instance.LoadData(true, versin);
        }
        else
        {
            ttz.Instance.LoadData(false, versin);
        }
    }
    
    /// <summary>
    /// Replaces the zombie battle report list with the raw strings in "zbInfo" and refreshes it.
    /// </summary>
    void doZhanBaoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData j = JsonMapper.ToObject(jd["zbInfo"].ToString());
        UIMainMenu_JiangShiFuBen.Instance.m_zbList.Clear();
        for (int i = 0; i < j.Count; i++)
        {
            UIMainMenu_JiangShiFuBen.Instance.m_zbList.Add(j[i].ToString());
        }
        UIMainMenu_JiangShiFuBen.Instance.UpdateZbList();
    }

    /// <summary>
    /// Builds a PlayerAttribute from the nested "info" object and hands it to the detail panel. The
    /// panel stores nothing here.
    /// </summary>
    void doPlayerInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData j = JsonMapper.ToObject(jd["info"].ToString());
        PlayerAttribute attri = new PlayerAttribute();
        // name and levelInfo are cast to string, so they must be JSON strings. The numeric fields
        // go through ToString and therefore accept numbers or numeric strings.
        attri.name = (string)j["name"];
        attri.levelInfo = (string)j["levelInfo"];
        attri.busValue = long.Parse(j["busValue"].ToString());
        attri.agrValue = long.Parse(j["agrValue"].ToString());
        attri.polValue = long.Parse(j["polValue"].ToString());
        attri.molValue = long.Parse(j["molValue"].ToString());
        attri.zhangong = long.Parse(j["zhangong"].ToString());
        attri.slValue = long.Parse(j["slValue"].ToString());
        attri.qmdValue = long.Parse(j["qmdValue"].ToString());
        attri.npValue = long.Parse(j["npValue"].ToString());
        attri.playerId = int.Parse(j["playerId"].ToString());
        UIJL_PingDao.Instance.ShowDetailPanel(attri);
    }

    /// <summary>
    /// type is set to 1 before UpdateList, and the list is rebuilt from the raw strings in "info".
    /// </summary>
    void doFindPBPlayerInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData j = JsonMapper.ToObject(jd["info"].ToString());
        UISZ_PingBiLieBiao.Instance.m_infoList.Clear();
        for (int i = 0; i < j.Count; i++)
        {
            UISZ_PingBiLieBiao.Instance.m_infoList.Add(j[i].ToString());
        }
        UISZ_PingBiLieBiao.Instance.type = 1;
        UISZ_PingBiLieBiao.Instance.UpdateList();
    }

    /// <summary>
    /// Type 6 updates one HuangZi and type 9 updates one DaChen. Any other type parses the reply
    /// and does nothing more.
    /// </summary>
    void doFengJueResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData j = JsonMapper.ToObject(jd["info"].ToString());
        int type = int.Parse(jd["type"].ToString());
        if (type == 6)
        {
            // UpdateOneHuangZi is called before the lookup by id, so the panel gets the object as
            // it stands after this reply.
            UpdateOneHuangZi(j);
            // The direct int cast requires "id" to be a JSON integer, not a string.
            int id = (int)j["id"];
            HuangZi hz = GameMain.GetInstance().Me.GetMyHuangZi(id);
            UISSF_PeiYangPanel.instance.ShowZhaoShuPanel(hz);
            UISSF_PeiYangPanel.instance.UpdateHuangZiList();
        }
        else if(type == 9)
        {
            UpDateOneDaChenInfo(j);
            UIJC_GZRM_FengGuan.Instance.UpDateDaChenList();
            UIJC_GZRM_FengGuan.Instance.ShowFinishPanel();
        }
        
    }

    /// <summary>
    /// Applies a purchase: it stores gold, the hz count, the lssx string and the current bloods,
    /// then hides linshiPanel and resets isBuy before redrawing.
    /// </summary>
    public void doBuyLssxResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        GameMain.GetInstance().Me.hzCount = int.Parse((string)jd["hzNum"]);
        UIMainMenu_JiaoChang.Instance.lssxInfo = (string)jd["lssx"];
        UIMainMenu_JiaoChang.Instance.m_curBloods = int.Parse(jd["bloods"].ToString());
        UIMainMenu_JiaoChang.Instance.linshiPanel.SetActive(false);
        UIMainMenu_JiaoChang.Instance.isBuy = false;
        UIMainMenu_JiaoChang.Instance.SetJcJiaChenInfo();
    }

    /// <summary>
    /// Fills the shared reward list from two sources. "propInfo" holds "id,count" item entries
    /// joined by '|', and "notPropStr" holds "kind,value" entries for non-item rewards.
    /// </summary>
    public void doGetAchieveAward(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        string propInfo = jd["propInfo"].ToString();
        string notPropInfo = jd["notPropStr"].ToString();
        if (UIManager.Instance.str == null)
        {
            UIManager.Instance.str = new List<string>();
        }
        UIManager.Instance.str.Clear();
        // A single entry has no '|' and is handled in the else branch. There, an empty string or
        // exactly "0,0" adds nothing.
        if (propInfo.Contains("|"))
        {
            string[] tempInfo = propInfo.Split('|');
            for (int i = 0; i < tempInfo.Length; i++)
            {
                string[] tempS = tempInfo[i].Split(',');
                string txt = string.Empty;
                int id = int.Parse(tempS[0]);
                // Ids 201 to 216 are looked up in the ZhenBao table at id minus 200. For example
                // 205 reads ZhenBao 5, and any other id uses the item table.
                if (id > 200 && id <= 216)
                {
                    ZhenBaoInfo info = GameData.GetInstance().GetZhenbaoInfo(id - 200);
                    txt = info.name;
                }
                else
                {
                    ItemInfo info = GameData.GetInstance().GetItemInfo(id);
                    txt = info.name;
                }
                txt = txt + "," + tempS[1];
                UIManager.Instance.str.Add(txt);
            }
        }
        else if(!propInfo.Equals(string.Empty) && !propInfo.Equals("0,0"))
        {
            string[] tempS = propInfo.Split(',');
            string txt = string.Empty;
            int id = int.Parse(tempS[0]);
            if (id > 200 && id <= 216)
            {
                ZhenBaoInfo info = GameData.GetInstance().GetZhenbaoInfo(id - 200);
                txt = info.name;
            }
            else
            {
                ItemInfo info = GameData.GetInstance().GetItemInfo(id);
                txt = info.name;
            }
            txt = txt + "," + tempS[1];
            UIManager.Instance.str.Add(txt);
        }

        if (!notPropInfo.Equals(string.Empty))
        {
            if (notPropInfo.Contains("|"))
            {
                string[] nofStr = notPropInfo.Split('|');
                for (int j = 0; j < nofStr.Length; j++)
                {
                    string[] s = nofStr[j].Split(',');
                    string txt = string.Empty;
                    string type = string.Empty;
                    int id = int.Parse(s[0]);
                    // Kinds 1 and 2 look up the name of a DaChen or a FeiZi by the second field.
                    // Kinds 3–5 show the second field as the amount. Any other kind adds an entry
                    // that is only ",".
                    if (id == 1)
                    {
                        DaChen info = GameData.GetInstance().GetDaChenInfo(false, int.Parse(s[1]));
                        txt = info.name;
                        type = "获得名臣";
                    }
                    else if (id == 2)
                    {
                        FeiZiAbility info = GameData.GetInstance().GetFeiZiAbility(int.Parse(s[1]));
                        txt = info.name;
                        type = "获得美人";
                    }
                    else if (id == 3)
                    {
                        txt = s[1];
                        type = "获得银两";
                    }
                    else if (id == 4)
                    {
                        txt = s[1];
                        type = "获得粮食";
                    }
                    else if (id == 5)
                    {
                        txt = s[1];
                        type = "获得士兵";
                    }
                    UIManager.Instance.str.Add(type + "," + txt);
                }
            }
            else
            {
                string[] s = notPropInfo.Split(',');
                string txt = string.Empty;
                string type = string.Empty;
                int id = int.Parse(s[0]);
                if (id == 1)
                {
                    DaChen info = GameData.GetInstance().GetDaChenInfo(false, int.Parse(s[1]));
                    txt = info.name;
                    type = "获得名臣";
                }
                else if (id == 2)
                {
                    FeiZiAbility info = GameData.GetInstance().GetFeiZiAbility(int.Parse(s[1]));
                    txt = info.name;
                    type = "获得美人";
                }
                else if (id == 3)
                {
                    txt = s[1];
                    type = "获得银两";
                }
                else if (id == 4)
                {
                    txt = s[1];
                    type = "获得粮食";
                }
                else if (id == 5)
                {
                    txt = s[1];
                    type = "获得士兵";
                }
                UIManager.Instance.str.Add(type + "," + txt);
            }
        }
        // The tip opens even when both strings added nothing, in which case it shows an empty
        // list.
        UIManager.Instance.ActiveItemTip();
    }

    /// <summary>
    /// Stores the new gold and purchase count, then lists the bought package's contents from the
    /// local HdLiBao data for targetID, not from the reply.
    /// </summary>
    public void doBuyHdlbResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        UISC_HuoDongLiBao.Instance.curNum = int.Parse((string)jd["buyCount"]);
        UISC_HuoDongLiBao.Instance.SetCount();
        HdLiBao hdInfo = GameData.GetInstance().GetHuoDongInfoForID(UISC_HuoDongLiBao.Instance.targetID);
        if (UIManager.Instance.str == null)
        {
            UIManager.Instance.str = new List<string>();
        }
        UIManager.Instance.str.Clear();
        // itemId and itemNum are comma lists paired by index. itemNum needs at least as many
        // entries as itemId, or num[i] throws.
        string[] id = hdInfo.itemId.Split(',');
        string[] num = hdInfo.itemNum.Split(',');
        for (int i = 0; i < id.Length; i++)
        {
            string txt = string.Empty;
            int tid = int.Parse(id[i]);
            // Uses the same ZhenBao range as doGetAchieveAward: ids 201 to 216 map to ZhenBao 1 to
            // 16.
            if (tid > 200 && tid <= 216)
            {
                ZhenBaoInfo info = GameData.GetInstance().GetZhenbaoInfo(tid - 200);
                txt = info.name;
            }
            else
            {
                ItemInfo info = GameData.GetInstance().GetItemInfo(tid);
                txt = info.name;
            }
            txt = txt + "," + num[i];
            UIManager.Instance.str.Add(txt);
        }
        UIManager.Instance.ActiveItemTip();
     }

    /// <summary>
    /// Gold and props are updated before the WeiHun panel opens, so it shows the new balances.
    /// </summary>
    void doTiQinResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        dealPropInfo(jd["propInfo"].ToString());
        UIMainMenu_LongFengDian.Instance.ActiveWeiHunPanel();
    }

    void doEndTiQinResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        dealPropInfo(jd["propInfo"].ToString());
        // "reInfo" is "itemId,count" for what is returned. For example "30,2" shows the name of
        // item 30 followed by "  x2" in the message box.
        string reInfo = jd["reInfo"].ToString();
        string[] info = reInfo.Split(',');
        ItemInfo item = GameData.GetInstance().GetItemInfo(int.Parse(info[0]));
        string txt = string.Empty + item.name + "  x" + info[1];
        UIManager.Instance.ActiveMsgBox();
        GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("终止成功\n\n返回：" + txt);
        UIMainMenu_LongFengDian.Instance.ActiveWeiHunPanel();
    }

    /// <summary>
    /// Stores the waiting time, count and hzID on the LongFengDian panel, then rebuilds m_xqInfo
    /// from the "xqInfo" array of objects.
    /// </summary>
    void doSelectXiangQinResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempjd = JsonMapper.ToObject(jd["xqInfo"].ToString());
        int hzid = int.Parse(jd["hzID"].ToString());
        int waitTime = int.Parse(jd["waitTime"].ToString());
        int sxCount = int.Parse(jd["sxCount"].ToString());
        UIMainMenu_LongFengDian.Instance.sxTime = waitTime;
        UIMainMenu_LongFengDian.Instance.sxCount = sxCount;
        UIMainMenu_LongFengDian.Instance.hzID = hzid;
        GameMain.GetInstance().Me.m_Gold = int.Parse(jd["gold"].ToString());
        UIMainMenu_LongFengDian.Instance.m_xqInfo.Clear();
        for (int i = 0; i < tempjd.Count; i++)
        {
            HZMarryInfo info = new HZMarryInfo();
            // The direct int and string casts need each field to already have that JSON type. A
            // numeric string in any int field throws.
            info.hzid = (int)tempjd[i]["hzID"];
            info.fatherName = (string)tempjd[i]["objMasterName"];
            JsonData objInfo = tempjd[i]["obj"];
            info.temp.id = (int)objInfo["id"];
            info.temp.head_id = (int)objInfo["headId"];
            info.temp.juewei = (int)objInfo["jueWei"];
            info.temp.level = (int)objInfo["level"];
            info.temp.sex = (int)objInfo["sex"];
            info.temp.skillId = (int)objInfo["skillId"];
            info.temp.zhiziId = (int)objInfo["zhiziId"];
            info.temp.business = (int)objInfo["business"];
            info.temp.politics = (int)objInfo["politics"];
            info.temp.agriculture = (int)objInfo["agriculture"];
            info.temp.molitary = (int)objInfo["molitary"];
            info.temp.name = (string)objInfo["name"];
            info.marryTime = (string)objInfo["marryTime"];
            UIMainMenu_LongFengDian.Instance.m_xqInfo.Add(info);
        }
        UIMainMenu_LongFengDian.Instance.ActiveXianQinPanel();
    }

    void doHeQinResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        dealPropInfo(jd["propInfo"].ToString());
        UIMainMenu_LongFengDian.Instance.ActiveWeiHunPanel();
        // ActiveWeiHunPanel runs first and the finish panel then receives "xitang" as an integer.
        UIMainMenu_LongFengDian.Instance.ShowFinishPanel(int.Parse(jd["xitang"].ToString()));
        
    }

    /// <summary>
    /// Props are applied and isHaveGongDou is cleared before the result is shown. Concubine data is
    /// requested again at the end in every case.
    /// </summary>
    void doGongDouResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        dealPropInfo(jd["propInfo"].ToString());
        UIHG_JiaoTaiDianPanel.instance.isHaveGongDou = false;
        UIHG_JiaoTaiDianPanel.instance.ActiveGongDouResult(int.Parse(jd["mFzId"].ToString()));
        // When "mFzId" is 0, the open UIMsgTipBox is destroyed, so one must exist at that point or
        // the .gameObject access throws.
        if (int.Parse(jd["mFzId"].ToString()) == 0)
        {
            Destroy(GameObject.FindObjectOfType<UIMsgTipBox>().gameObject);
        }
        ToServer.GetInstance().AskFeiziData(0);
    }

    /// <summary>
    /// The alliance record on the main panel is replaced with one built by dealLmInfo, and then the
    /// manager panel refreshes its modify view.
    /// </summary>
    void doModifyLianMengInfo(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_Gold = int.Parse(jd["gold"].ToString());
        JsonData tempjd = JsonMapper.ToObject(jd["lmInfo"].ToString());
        UILM_MainPanel.Instance.myLm = dealLmInfo(tempjd);
        UILM_ManagerPanel.Instance.UpdateModifyInfo();
    }

    /// <summary>
    /// Builds a separate LianMeng from "lmInfo" without touching myLm, collects the member strings,
    /// and passes both with "totalPower", parsed as a long, to the detail panel.
    /// </summary>
    void doLMDetailInfo(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempjd = JsonMapper.ToObject(jd["lmInfo"].ToString());
        LianMeng tempLm = dealLmInfo(tempjd);
        JsonData nameTemp = JsonMapper.ToObject(jd["memberInfo"].ToString());
        List<string> tempStr = new List<string>();
        for (int i = 0; i < nameTemp.Count; i++)
        {
            tempStr.Add(nameTemp[i].ToString());
        }
        long totalNum = long.Parse(jd["totalPower"].ToString());
        UIMainMenu_LianMeng.Instance.ActiveDetailPanel(tempLm, tempStr, totalNum);
    }

    /// <summary>
    /// Collects the application strings from "sqInfo" into a new list and passes it with "lmCount"
    /// to the join panel. Nothing is stored on the handler.
    /// </summary>
    void doFindLMShenQingResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempjd = JsonMapper.ToObject(jd["sqInfo"].ToString());
        List<string> temp = new List<string>();
        for (int i = 0; i < tempjd.Count; i++)
        {
            temp.Add(tempjd[i].ToString());
        }
        int count = int.Parse(jd["lmCount"].ToString());
        UILM_ManagerPanel.Instance.ActiveJoinPanel(temp, count);
    }

    void doCultureResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        // "cultureInfo" is a '|' separated list of integer levels that replaces
        // m_cultureLevelList. For example "1|4" gives [1, 4].
        string[] tempTb = ((string)jd["cultureInfo"]).Split('|');
        GameMain.GetInstance().Me.m_culturePoint = int.Parse(jd["culturePoint"].ToString());
        GameMain.GetInstance().Me.m_cultureLevelList.Clear();
        for (int i = 0; i < tempTb.Length; i++)
        {
            GameMain.GetInstance().Me.m_cultureLevelList.Add(int.Parse(tempTb[i]));
        }
        // cul_level is set before ActiveCulturement so the panel opens at the level from this
        // reply.
        mainManage.Instance.cul_level = int.Parse(jd["level"].ToString());
        mainManage.Instance.ActiveCulturement();
    }
}
