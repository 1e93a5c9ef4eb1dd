using UnityEngine;
using LitJson;
using System.Collections.Generic;

public partial class GameMsgProcess : MonoBehaviour
{
    #region 御花园
    /// <summary>
    /// Garden info (290). Reply: {"ErrorCode":"290","yhyInfo":"{\"level\":1,\"exp\":1100,\"feizi1\":3,
    /// \"feizi2\":5,\"feizi3\":8,\"zhiwu1\":0,\"zhiwu2\":0,\"zhiwu3\":0,\"time\":0}","result":"57,2|58,1"}.
    /// time is the planting cooldown in seconds; feizi 0 means no consorts chosen yet; result is the
    /// harvest "id,count|id,count" that OnActivePanel shows, or "" when there is none.
    /// </summary>
    void doYuHuaYuanResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData yhyJD = JsonMapper.ToObject((string)jd["yhyInfo"]);
        UIHG_YuHuaYuan.Instance.mInfo.level = (int)yhyJD["level"];
        UIHG_YuHuaYuan.Instance.mInfo.exp = (int)yhyJD["exp"];
        UIHG_YuHuaYuan.Instance.mInfo.feizi1 = (int)yhyJD["feizi1"];
        UIHG_YuHuaYuan.Instance.mInfo.feizi2 = (int)yhyJD["feizi2"];
        UIHG_YuHuaYuan.Instance.mInfo.feizi3 = (int)yhyJD["feizi3"];
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu1 = (int)yhyJD["zhiwu1"];
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu2 = (int)yhyJD["zhiwu2"];
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu3 = (int)yhyJD["zhiwu3"];
        UIHG_YuHuaYuan.Instance.mInfo.time = (int)yhyJD["time"];
        UIHG_YuHuaYuan.Instance.result = (string)jd["result"];
        // The visible timer label is also the cooldown flag the garden buttons check.
        if (UIHG_YuHuaYuan.Instance.mInfo.time > 0)
        {
            UIHG_YuHuaYuan.Instance.isShow = true;
            UIHG_YuHuaYuan.Instance.lab_time.gameObject.SetActive(true);
        }
        else
        {
            UIHG_YuHuaYuan.Instance.isShow = false;
            UIHG_YuHuaYuan.Instance.lab_time.gameObject.SetActive(false);
        }
        UIMainMenu_HouGong.Instance.ActiveYuHuaYuan();
        UIHG_YuHuaYuan.Instance.SetFeiziInfo(UIHG_YuHuaYuan.Instance.mInfo.feizi1 != 0);
    }

    /// <summary>
    /// New consorts for the garden (292). Reply: {"ErrorCode":"292","feiziID":"3|5|8"}, three consort
    /// ids in the same "f1|f2|f3" form that AskConfirmFzInfo sends back.
    /// </summary>
    void doUpdateYHYFeiziResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        string[] ids = ((string)jd["feiziID"]).Split('|');
        UIHG_YuHuaYuan.Instance.mInfo.feizi1 = int.Parse(ids[0]);
        UIHG_YuHuaYuan.Instance.mInfo.feizi2 = int.Parse(ids[1]);
        UIHG_YuHuaYuan.Instance.mInfo.feizi3 = int.Parse(ids[2]);
        UIHG_YuHuaYuan.Instance.SetFeiziInfo(true);
    }

    /// <summary>
    /// Consorts confirmed, the seeds are planted (294). Reply: {"ErrorCode":"294","time":"3600",
    /// "level":"1","exp":"1300","result":"57,2|58,1"}. The seeds are used up (zhiwu back to 0), the
    /// cooldown starts and the garden is shown again, which shows the harvest in result.
    /// </summary>
    void doConfirmYHYFeiziResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        UIHG_YuHuaYuan.Instance.mInfo.time = int.Parse((string)jd["time"]);
        UIHG_YuHuaYuan.Instance.mInfo.level = int.Parse((string)jd["level"]);
        UIHG_YuHuaYuan.Instance.mInfo.exp = int.Parse((string)jd["exp"]);
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu1 = 0;
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu2 = 0;
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu3 = 0;
        UIHG_YuHuaYuan.Instance.result = (string)jd["result"];
        UIHG_YuHuaYuan.Instance.isShow = true;
        UIHG_YuHuaYuan.Instance.lab_time.gameObject.SetActive(true);
        UIMainMenu_HouGong.Instance.ActiveYuHuaYuan();
        UIHG_YuHuaYuan.Instance.SetFeiziInfo(true);
    }

    /// <summary>
    /// Seeds bought (296). Reply: {"ErrorCode":"296","zzInfo":"1|2|0","money":"95000","gold":"480"}:
    /// the seeds now waiting to be planted, in the "z1|z2|z3" form AskConfirmZzInfo sent, and the
    /// silver and gold left.
    /// </summary>
    void doConfirmYHYZhongZiResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        string[] zz = ((string)jd["zzInfo"]).Split('|');
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu1 = int.Parse(zz[0]);
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu2 = int.Parse(zz[1]);
        UIHG_YuHuaYuan.Instance.mInfo.zhiwu3 = int.Parse(zz[2]);
        // Nothing is harvested here; the finish panel shows the garden again, which would otherwise
        // repeat the last harvest.
        UIHG_YuHuaYuan.Instance.result = string.Empty;
        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse(jd["money"].ToString());
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        UIHG_YHY_GouMai.Instance.ShowFinishPanel();
    }
    #endregion

    #region 宴会
    /// <summary>
    /// Banquet data of the TaiHeDian (305). Reply: {"ErrorCode":"305","jifen":"120","fyCount":"3",
    /// "paiwei":"15","yhJiFen":"60","yqhNum":"2"}: banquet points, attends left, rank, activity
    /// value (named as in the mail reply) and invitations, then the banquet tab opens.
    /// </summary>
    void doMyYHDataResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_yhjifen = int.Parse((string)jd["jifen"]);
        GameMain.GetInstance().Me.m_fyCount = int.Parse((string)jd["fyCount"]);
        GameMain.GetInstance().Me.m_yhPaiWei = int.Parse((string)jd["paiwei"]);
        GameMain.GetInstance().Me.m_yhhyz = int.Parse((string)jd["yhJiFen"]);
        UIHG_TaiHeDian.Instance.yqhNum = int.Parse((string)jd["yqhNum"]);
        UIHG_TaiHeDian.Instance.ActiveYanHuiPanel();
    }

    /// <summary>
    /// A banquet found (298). Reply: {"ErrorCode":"298","yhInfo":"{\"playerId\":10001,\"feiziID\":3,
    /// \"feiziName\":\"name\",\"feiziHeadID\":12,\"type\":1,\"weizi\":6,\"name\":\"host\",
    /// \"lastFyCount\":2,\"lastFyJf\":40,\"curFyJf\":20}","time":"3600","isFuYan":"false","type":"1",
    /// "objID":"3","propID":"57"}. time is the seconds left (0: ended). The player's own banquet also
    /// carries the pending gift (type 0 none, 1 from consort objID, 2 from child objID; propID the
    /// item); another player's carries isFuYan, whether this player has attended it.
    /// </summary>
    void doFindYanHuiResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        YanHui yh = dealYanHuiInfo((string)jd["yhInfo"]);
        if (yh.playerId == GameMain.GetInstance().Me.m_playerId)
        {
            UIHG_THD_YH_MyYanHui.Instance.mInfo = yh;
            UIHG_THD_YH_MyYanHui.Instance.hasYanHui = true;
            UIHG_THD_YH_MyYanHui.Instance.time = int.Parse((string)jd["time"]);
            UIHG_THD_YH_MyYanHui.Instance.type = int.Parse((string)jd["type"]);
            UIHG_THD_YH_MyYanHui.Instance.objID = int.Parse((string)jd["objID"]);
            UIHG_THD_YH_MyYanHui.Instance.propID = int.Parse((string)jd["propID"]);
            UIHG_THD_YanHui.Instance.ActiveMyYanHui();
            // After ShowYanhui, which hides the gift panel.
            UIHG_THD_YH_MyYanHui.Instance.ActivePropPanel();
        }
        else
        {
            UIHG_THD_YH_FuYan.Instance.mInfo = yh;
            UIHG_THD_YH_FuYan.Instance.yhTime = int.Parse((string)jd["time"]);
            UIHG_THD_YH_FuYan.Instance.isFuYan = bool.Parse(jd["isFuYan"].ToString());
            UIHG_THD_YH_FuYan.Instance.SetChaXunResult();
        }
    }

    /// <summary>
    /// One banquet as the 298 and 303 replies carry it in yhInfo.
    /// </summary>
    YanHui dealYanHuiInfo(string str)
    {
        JsonData yhJD = JsonMapper.ToObject(str);
        YanHui yh = new YanHui();
        yh.playerId = (int)yhJD["playerId"];
        yh.feiziID = (int)yhJD["feiziID"];
        yh.feiziName = (string)yhJD["feiziName"];
        yh.feiziHeadID = (int)yhJD["feiziHeadID"];
        yh.type = (int)yhJD["type"];
        yh.weizi = (int)yhJD["weizi"];
        yh.name = (string)yhJD["name"];
        yh.lastFyCount = (int)yhJD["lastFyCount"];
        yh.lastFyJf = (int)yhJD["lastFyJf"];
        yh.curFyJf = (int)yhJD["curFyJf"];
        return yh;
    }

    /// <summary>
    /// No banquet for the id asked (299, no body used). A look-up from the attend panel gets a
    /// notice; the player's own query opens the hosting choice.
    /// </summary>
    void doNoYanHui()
    {
        if (FindObjectOfType<UIHG_THD_YH_FuYan>() != null)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("该玩家未举办宴会");
        }
        else
        {
            UIHG_THD_YH_MyYanHui.Instance.hasYanHui = false;
            UIHG_THD_YanHui.Instance.ActiveMyYanHui();
        }
    }

    /// <summary>
    /// Attended a banquet (303). Reply: {"ErrorCode":"303","gold":"480","money":"95000","yqhNum":"1",
    /// "fyCount":"2","gainNum":"2","time":"1800","yhInfo":"{...as in 298...}"}. yhInfo tells which
    /// banquet (the random attend asks with no id); gainNum 1 is one gift, otherwise pick 2 of 3.
    /// </summary>
    void doFuYanResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        YanHui yh = dealYanHuiInfo((string)jd["yhInfo"]);
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jd["gold"]);
        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse(jd["money"].ToString());
        GameMain.GetInstance().Me.m_fyCount = int.Parse((string)jd["fyCount"]);
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
        mainManage.Instance.SetMainInfo(UIHG_THD_YH_FuYan.Instance.cur_gold);
        UIHG_THD_YanHui.Instance.SetInfo();
        UIHG_TaiHeDian.Instance.yqhNum = int.Parse((string)jd["yqhNum"]);
        UIHG_THD_YH_FuYan.Instance.mInfo = yh;
        UIHG_THD_YH_FuYan.Instance.yhTime = int.Parse((string)jd["time"]);
        UIHG_THD_YH_FuYan.Instance.gainNum = int.Parse((string)jd["gainNum"]);
        UIHG_THD_YH_FuYan.Instance.isFuYan = true;
        UIHG_THD_YH_FuYan.Instance.SetInfo();
        UIHG_THD_YH_FuYan.Instance.ShowFuYanPanel();
    }

    /// <summary>
    /// Items claimed (307). Reply: {"ErrorCode":"307","ps":"18","propInfo":"57|6,14|1",
    /// "gainInfo":"57,1|14,1"}: the whole prop list in dealPropInfo's form, and the items gained in
    /// the "id,count|id,count" form AskGetProp sent. ps 15 banquet gifts, 18 activity banquet, 19
    /// gift pack.
    /// </summary>
    void doGetPropResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int ps = int.Parse((string)jd["ps"]);
        dealPropInfo(jd["propInfo"].ToString());
        if (UIManager.Instance.str == null)
        {
            UIManager.Instance.str = new List<string>();
        }
        UIManager.Instance.str.Clear();
        string[] goods = ((string)jd["gainInfo"]).Split('|');
        for (int i = 0; i < goods.Length; i++)
        {
            string[] ss = goods[i].Split(',');
            ItemInfo info = GameData.GetInstance().GetItemInfo(int.Parse(ss[0]));
            UIManager.Instance.str.Add(info.name + "," + ss[1]);
        }
        UIManager.Instance.ActiveItemTip();
        // The banquet panel (ps 15) shows its own finish view when it asks.
        if (ps == 18)
        {
            UIHD_FuYanPanel.Instance.ShowFinishPanel();
        }
    }
    #endregion

    #region 兑换
    /// <summary>
    /// Exchange done (275). Reply: {"ErrorCode":"275","ps":"15","value":"40","propInfo":"57|6,14|1",
    /// "info":"[\"57,20,1\",\"58,20,0\"]"}: value is what is left of the currency paid (15 activity
    /// value, 17 dungeon points, 10 and 34 alliance contribution), info the list with its remaining
    /// counts in the same form as the list reply 273, which redraws it.
    /// </summary>
    void doDuiHuanResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        int ps = int.Parse((string)jd["ps"]);
        int value = int.Parse((string)jd["value"]);
        dealPropInfo(jd["propInfo"].ToString());
        if (ps == 15)
        {
            GameMain.GetInstance().Me.m_yhhyz = value;
        }
        else if (ps == 17)
        {
            GameMain.GetInstance().Me.m_fubenjifen = value;
            UIMainMenu_JiangShiFuBen.Instance.SetJiFen();
        }
        else if (ps == 10 || ps == 34)
        {
            UILM_MainPanel.Instance.selfInfo.contribution = value;
            UILM_DuiHuanPanel.Instance.SetInfo();
            // ps 34 trades for a minister, so the minister list is fetched again.
            if (ps == 34)
            {
                ToServer.GetInstance().AskDaChenData();
            }
        }
        doExtractItemResult(str);
    }
    #endregion

    #region 联姻
    /// <summary>
    /// Proposals received (277). Reply: {"ErrorCode":"277","tqInfo":"[{\"hzID\":3,\"objMasterName\":
    /// \"father\",\"obj\":{\"id\":21,\"headId\":2,\"jueWei\":9,\"level\":1,\"sex\":2,\"skillId\":1,
    /// \"zhiziId\":1,\"business\":10,\"politics\":10,\"agriculture\":10,\"molitary\":10,\"name\":
    /// \"name\",\"marryTime\":\"\"}}]","refuseInfo":"[\"father,21,3\"]"}: entries as in the
    /// match-making reply 437, and the refusals as "sender,heir id,my heir id".
    /// </summary>
    void doLianYinInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempjd = JsonMapper.ToObject(jd["tqInfo"].ToString());
        JsonData refusejd = JsonMapper.ToObject(jd["refuseInfo"].ToString());
        UILFD_InfoList.Instance.list.Clear();
        for (int i = 0; i < tempjd.Count; i++)
        {
            HZMarryInfo info = new HZMarryInfo();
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
            UILFD_InfoList.Instance.list.Add(info);
        }
        UILFD_InfoList.Instance.list_refuseInfo.Clear();
        for (int i = 0; i < refusejd.Count; i++)
        {
            UILFD_InfoList.Instance.list_refuseInfo.Add(refusejd[i].ToString());
        }
        UIMainMenu_LongFengDian.Instance.ShowInfoPanel();
    }
    #endregion

    #region 妖族来袭
    /// <summary>
    /// Monster battle result (287). Reply: {"ErrorCode":"287","result":"0","gainJG":"120",
    /// "gainJF":"30","gainZbID":"3","consume":"5000","curValue":"530","fubenjifen":"530",
    /// "tianbCount":"95000","info":"2,40000","recoverList":"[\"1001,3600\"]"}. result 0 is a win;
    /// gainZbID is a treasure id 1-16 or else a silver amount; consume the monsters killed or the
    /// damage; curValue the ranking score; info and recoverList as in the battle info reply 388.
    /// The battle panel shows the result itself.
    /// </summary>
    void doJSDuiZhanResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        UIMainMenu_JiangShiFuBen.Instance.fb_duizhanPanel.GetComponent<UIZFSJ_ZhanDouPanel>().winner = int.Parse((string)jd["result"]);
        UIMainMenu_JiangShiFuBen.Instance.gainJG = int.Parse((string)jd["gainJG"]);
        UIMainMenu_JiangShiFuBen.Instance.gainJF = int.Parse((string)jd["gainJF"]);
        UIMainMenu_JiangShiFuBen.Instance.gainZbID = int.Parse((string)jd["gainZbID"]);
        UIMainMenu_JiangShiFuBen.Instance.consume = int.Parse((string)jd["consume"]);
        UIMainMenu_JiangShiFuBen.Instance.curValue = int.Parse((string)jd["curValue"]);
        GameMain.GetInstance().Me.m_fubenjifen = int.Parse((string)jd["fubenjifen"]);
        GameMain.GetInstance().Me.m_tbCount = long.Parse((string)jd["tianbCount"]);
        string[] infos = ((string)jd["info"]).Split(',');
        UIMainMenu_JiangShiFuBen.Instance.piciID = int.Parse(infos[0]);
        UIMainMenu_JiangShiFuBen.Instance.yaozuCount = long.Parse(infos[1]);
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
    }
    #endregion
}
