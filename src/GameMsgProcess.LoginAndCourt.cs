/*
 * Applies server replies for login, naming, props, national power, memorials, the treasury,
 * consorts, princes and ministers to the client's shared player state. Most handlers parse a JSON
 * string with LitJson, and then parse again the JSON text embedded in its string fields. They
 * write the values into GameMain.GetInstance().Me or mInfo and then refresh whichever UI
 * singletons fit the reply. Shared helpers (dealNPInfo, dealPropInfo, doZhenBaoInfo, doOneHuangZi,
 * doOneChenZi) keep the field mapping in one place. Full lists are cleared and rebuilt, while
 * single records are patched by id, and several handlers send follow-up requests through ToServer
 * once the state is written.
 */
using UnityEngine;
using LitJson;
using System;

public partial class GameMsgProcess : MonoBehaviour
{
    #region 登陆
    /// <summary>
    /// Handles the login reply. The outer object carries PlayerInfo, npInfo and gameInfo as
    /// embedded JSON text, so each is parsed separately. An empty charName sends the player to name
    /// creation; otherwise the login UI is closed and gameInfo is applied. gameInfo is only parsed
    /// on that second branch.
    /// </summary>
    private void LoginResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        // playerInfo is a string field holding JSON text, so it needs a second ToObject call
        // before its fields can be read.
        JsonData playerInfo = JsonMapper.ToObject((string)jsonData["PlayerInfo"]);

        {
            // National power is applied before any player field, so m_nationalPower is filled even
            // when the player still has to pick a name.
            JsonData npInfo = JsonMapper.ToObject((string)jsonData["npInfo"]);
            dealNPInfo(npInfo);
        }
        GameMain.GetInstance().Me.m_PlayerName = (string)playerInfo["charName"];
        GameMain.GetInstance().Me.m_Gold = (int)playerInfo["gold"];
        GameMain.GetInstance().Me.m_ChouqianCount = (string)playerInfo["chouqianCount"];
        GameMain.GetInstance().Me.m_SignCount = (int)playerInfo["signCount"];
        GameMain.GetInstance().Me.m_shenjiID = (int)playerInfo["shenjiID"];
        GameMain.GetInstance().Me.m_VipLevel = (int)playerInfo["vipLevel"];
        // The token comes from the outer object, not from PlayerInfo.
        GameMain.GetInstance().m_Token = (string)jsonData["token"];
        GameMain.GetInstance().m_Account = (string)playerInfo["account"];
        // The password is not in the reply. It is copied from what loginManage held while the
        // login request was in flight.
        GameMain.GetInstance().m_PassWord = loginManage.Instance.m_TempPassWord;
        GameMain.GetInstance().Me.m_culturePoint = (int)playerInfo["culturePoint"];
        GameMain.GetInstance().Me.m_kuojianInfo = (string)playerInfo["kuojianInfo"];
        GameMain.GetInstance().Me.m_tili = (int)playerInfo["tili"];
        GameMain.GetInstance().Me.m_jingli = (int)playerInfo["jingli"];
        GameMain.GetInstance().Me.m_curYunshi = (int)playerInfo["curYunshi"];
        GameMain.GetInstance().Me.m_zhenzaiNum = (int)playerInfo["zhenzaiCount"];
        GameMain.GetInstance().Me.m_waijiaodian = (int)playerInfo["waijiaoPoint"];
        // levelCount is read from the outer object as a numeric string, unlike the neighbouring
        // fields, which are cast from playerInfo.
        GameMain.GetInstance().Me.m_levelCount = int.Parse((string)jsonData["levelCount"]);
        GameMain.GetInstance().Me.m_jianzhuLevel = (string)playerInfo["jianzhuLevel"];
        GameMain.GetInstance().Me.m_playerId = (int)playerInfo["id"];
        GameMain.GetInstance().Me.m_hgjifen = (int)playerInfo["hgjifen"];
        GameMain.GetInstance().Me.m_extractMaid = (string)playerInfo["extractMaid"];
        GameMain.GetInstance().Me.m_jcJiFen = (int)playerInfo["jcfenshu"];
        GameMain.GetInstance().Me.m_liguanNum = (int)playerInfo["liguanshu"];
        GameMain.GetInstance().Me.m_xuanxiuCount = (int)playerInfo["xuanxiuCount"];
        GameMain.GetInstance().Me.m_fubenjifen = (int)playerInfo["fubenjifen"];
        GameMain.GetInstance().Me.m_sex = (int)playerInfo["sex"];
        // Going through ToString() before long.Parse accepts tianbingCount whether it arrives as a
        // JSON number or as a numeric string.
        GameMain.GetInstance().Me.m_tbCount = long.Parse(playerInfo["tianbingCount"].ToString());
        GameMain.GetInstance().Me.m_shuaxiCount = (int)playerInfo["shuaXiCount"];
        GameMain.GetInstance().Me.hzCount = (int)playerInfo["hzCount"];

        // guokuLevel is "grain|silver", for example "3|5" gives m_liangkuLevel 3 and m_yinkuLevel
        // 5. Fewer than two parts would make the index at guokuLevel[1] throw.
        string[] guokuLevel = ((string)playerInfo["guokuLevel"]).Split('|');
        GameMain.GetInstance().Me.m_liangkuLevel = int.Parse(guokuLevel[0]);
        GameMain.GetInstance().Me.m_yinkuLevel = int.Parse(guokuLevel[1]);

        // zhenbaoNum goes through ToString so that doZhenBaoInfo always receives text to split.
        doZhenBaoInfo(playerInfo["zhenbaoNum"].ToString());

        // cultureLevel is a '|'-separated list of integers, for example "2|4|1" adds 2, 4 and 1 in
        // that order. Each part must parse as an int.
        string[] levelInfo = ((string)playerInfo["cultureLevel"]).Split('|');
        for (int i = 0; i < levelInfo.Length; i++)
        {
            GameMain.GetInstance().Me.m_cultureLevelList.Add(int.Parse(levelInfo[i]));
        }
        // shenxianLevel uses the same '|'-separated integer format as cultureLevel.
        string[] shenxianInfo = ((string)playerInfo["shenxianLevel"]).Split('|');
        for (int i = 0; i < shenxianInfo.Length; i++)
        {
            GameMain.GetInstance().Me.m_shenxianLevel.Add(int.Parse(shenxianInfo[i]));
        }

        // An empty name marks an account that has not created a character yet. The game itself is
        // entered only once a name exists.
        if (GameMain.GetInstance().Me.m_PlayerName.Equals(string.Empty))
        {
            //显示起名字界面
            loginManage.Instance.ActiveCreatePanel();
        }
        else
        {
            //进入游戏
            UIManager.Instance.ActiveLogin(false);

            // gameInfo is parsed only here, so a player who still has to pick a name keeps
            // whatever mInfo held before.
            JsonData gameInfo = JsonMapper.ToObject((string)jsonData["gameInfo"]);
            dealGameInfo(gameInfo);
        }

        // Any non-empty announcement sets isGongGao. An empty one leaves the flag as it was.
        UIManager.Instance.gonggao = jsonData["gonggao"].ToString();
        if (!string.Empty.Equals(UIManager.Instance.gonggao))
        {
            UIManager.Instance.isGongGao = true;
        }
        print("ffffff     " + UIManager.Instance.gonggao);

        // These requests are sent after all the state above is written, on both the naming branch
        // and the enter-game branch.
        ToServer.GetInstance().AskBuyInfo(6);
        ToServer.GetInstance().AskProp(0);

    }



    /// <summary>
    /// Rebuilds m_zhenbaoNumList from groups separated by '|', each holding comma-separated counts.
    /// m_First is the 1-based group index and m_Second is the count. For example "4,2|7" yields
    /// (1,4), (1,2) and (2,7).
    /// </summary>
    void doZhenBaoInfo(string info)
    {
        // Clearing first makes the list mirror the latest string instead of accumulating entries
        // across calls.
        GameMain.GetInstance().Me.m_zhenbaoNumList.Clear();

        // An empty info still yields one empty part, and int.Parse("") throws. The string needs at
        // least one number.
        string[] one = info.Split('|');
        for (int i = 0; i < one.Length; i++)
        {
            string[] two = one[i].Split(',');
            for (int j = 0; j < two.Length; j++)
            {
                PairData p = new PairData();
                p.m_First = i + 1;
                p.m_Second = int.Parse(two[j]);
                GameMain.GetInstance().Me.m_zhenbaoNumList.Add(p);
            }
        }
    }
    #endregion

    #region 国力
    /// <summary>
    /// Copies national power values into m_nationalPower. Both the login reply and
    /// NationalPawerResult route here, so every national power field is mapped in one place.
    /// </summary>
    void dealNPInfo(JsonData NationalPawerInfo)
    {
        // The long.Parse(ToString()) form accepts either JSON numbers or numeric strings and
        // allows values beyond int range. The three fields cast to int must arrive as JSON
        // integers.
        GameMain.GetInstance().Me.m_nationalPower.m_business = long.Parse(NationalPawerInfo["business"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_agriculture = long.Parse(NationalPawerInfo["agriculture"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_politics = long.Parse(NationalPawerInfo["politics"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_military = long.Parse(NationalPawerInfo["military"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_hougongNum = long.Parse(NationalPawerInfo["hougongNum"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_combatAbility = long.Parse(NationalPawerInfo["combatAbility"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_combatWinCount = (int)NationalPawerInfo["combatWinCount"];
        GameMain.GetInstance().Me.m_nationalPower.m_bus_base_income = long.Parse(NationalPawerInfo["bus_base_income"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_agr_base_income = long.Parse(NationalPawerInfo["agr_base_income"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_pol_base_income = long.Parse(NationalPawerInfo["pol_base_income"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_combat_base = long.Parse(NationalPawerInfo["combat_base"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse(NationalPawerInfo["money"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_rice = long.Parse(NationalPawerInfo["rice"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_solider = long.Parse(NationalPawerInfo["solider"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_levyMoneyCount = (int)NationalPawerInfo["levyMoneyCount"];
        GameMain.GetInstance().Me.m_nationalPower.m_levyRiceCount = (int)NationalPawerInfo["levyRiceCount"];
        GameMain.GetInstance().Me.m_nationalPower.m_levySoliderCount = (int)NationalPawerInfo["levySoliderCount"];
        GameMain.GetInstance().Me.m_nationalPower.m_bus_jc = long.Parse(NationalPawerInfo["bus_jc_income"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_agr_jc = long.Parse(NationalPawerInfo["agr_jc_income"].ToString());
        GameMain.GetInstance().Me.m_nationalPower.m_pol_jc = long.Parse(NationalPawerInfo["pol_jc_income"].ToString());
        // The JSON key combat_jc fills m_mol_jc, while the three income entries before it read
        // keys ending in _jc_income.
        GameMain.GetInstance().Me.m_nationalPower.m_mol_jc = long.Parse(NationalPawerInfo["combat_jc"].ToString());
    }
    #endregion

    /// <summary>
    /// Fills the mInfo activity counters from gameInfo. The total_ and today_ pairs map one to one,
    /// with the two levy counts kept as strings rather than ints.
    /// </summary>
    void dealGameInfo(JsonData gameInfo)
    {
        GameMain.GetInstance().mInfo.total_czGold = (int)gameInfo["total_czGold"];
        GameMain.GetInstance().mInfo.total_fpzCount = (int)gameInfo["total_fpzCount"];
        GameMain.GetInstance().mInfo.total_levyCount = (string)gameInfo["total_levyCount"];
        GameMain.GetInstance().mInfo.total_ngCount = (int)gameInfo["total_ngCount"];
        GameMain.GetInstance().mInfo.total_pyhzCount = (int)gameInfo["total_pyhzCount"];
        GameMain.GetInstance().mInfo.total_pyzzCount = (int)gameInfo["total_pyzzCount"];
        GameMain.GetInstance().mInfo.total_xfCount = (int)gameInfo["total_xfCount"];
        GameMain.GetInstance().mInfo.total_ylCount = (int)gameInfo["total_ylCount"];
        GameMain.GetInstance().mInfo.today_ylCount = (int)gameInfo["today_ylCount"];
        GameMain.GetInstance().mInfo.today_xfCount = (int)gameInfo["today_xfCount"];
        GameMain.GetInstance().mInfo.today_pyzzCount = (int)gameInfo["today_pyzzCount"];
        GameMain.GetInstance().mInfo.today_pyhzCount = (int)gameInfo["today_pyhzCount"];
        GameMain.GetInstance().mInfo.today_ngCount = (int)gameInfo["today_ngCount"];
        GameMain.GetInstance().mInfo.today_levyCount = (string)gameInfo["today_levyCount"];
        GameMain.GetInstance().mInfo.today_fpzCount = (int)gameInfo["today_fpzCount"];
        GameMain.GetInstance().mInfo.today_czGold = (int)gameInfo["today_czGold"];
        GameMain.GetInstance().mInfo.czHuoYueDian = (int)gameInfo["czHuoYueDian"];
        GameMain.GetInstance().mInfo.zhuanyunCount = (int)gameInfo["zhuanyunCount"];
        // banyanhuiCount is "first,second", for example "3,1" gives yan1Count 3 and yan2Count 1.
        // It needs at least two comma parts.
        string[] banyanhuiCount = ((string)gameInfo["banyanhuiCount"]).Split(',');
        GameMain.GetInstance().mInfo.yan1Count = int.Parse(banyanhuiCount[0]);
        GameMain.GetInstance().mInfo.yan2Count = int.Parse(banyanhuiCount[1]);
        // jxCount is not part of the reply and is reset to 0 on every call.
        GameMain.GetInstance().mInfo.jxCount = 0;
        // These three go through ToString before int.Parse, so they accept either numbers or
        // numeric strings.
        GameMain.GetInstance().mInfo.lxlogin = int.Parse(gameInfo["lxLogin"].ToString());
        GameMain.GetInstance().mInfo.lxqdCount = int.Parse(gameInfo["lxqdCount"].ToString());
        GameMain.GetInstance().mInfo.zhaojianCount = int.Parse(gameInfo["zhaojianCount"].ToString());
    }

    #region 关于名字
    /// <summary>
    /// Applies the chosen name and sex after character creation, resets the UI first-visit and
    /// click flags, and then enters the game. The sex value arrives as a numeric string.
    /// </summary>
    void doCreatePlayerResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_PlayerName = (string)jsonData["PlayerName"];
        GameMain.GetInstance().Me.m_sex = int.Parse((string)jsonData["sex"]);
        UIManager.Instance.isFirst = true;
        UIManager.Instance.ClickOnJld = false;
        UIManager.Instance.ClickOnRw = false;
        UIManager.Instance.ClickOnZfsj = false;
        loginManage.Instance.EnterGame();
    }

    /// <summary>
    /// After a rename, stores the new name and the gold left after paying for it. It then closes
    /// the rename panel and refreshes the settings and main-screen gold display.
    /// </summary>
    void doModifyPlayerNameResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        GameMain.GetInstance().Me.m_PlayerName = (string)jsonData["PlayerName"];
        GameMain.GetInstance().Me.m_Gold = int.Parse((string)jsonData["gold"]);
        UIMainMenu_SheZhi.Instance.modifyPanel.SetActive(false);
        UIMainMenu_SheZhi.Instance.SetInfo();
        mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
    }
    #endregion

    #region 道具
    /// <summary>
    /// Replaces the prop list. When isneed is 1 it also opens the item panel, so the panel is shown
    /// only after m_propNumList is up to date.
    /// </summary>
    void doPropResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        dealPropInfo((string)jsonData["props"]);
        if (int.Parse((string)jsonData["isneed"]) == 1)
        {
            UIMainMenu_ZhenBaoGe.Instance.ShowItemPanel();
        }
    }

    /// <summary>
    /// Parses "id|count" entries separated by commas into m_propNumList. For example "101|3,205|1"
    /// gives (101,3) and (205,1). An empty string leaves the list cleared and empty.
    /// </summary>
    void dealPropInfo(string Info)
    {
        // The clear happens before the empty check, so an empty Info still wipes the previous
        // props.
        GameMain.GetInstance().Me.m_propNumList.Clear();
        if (!Info.Equals(string.Empty))
        {
            string[] propInfo = Info.Split(',');
            for (int i = 0; i < propInfo.Length; i++)
            {
                string[] propOne = propInfo[i].Split('|');
                PairData p = new PairData();
                p.m_First = int.Parse(propOne[0]);
                p.m_Second = int.Parse(propOne[1]);
                GameMain.GetInstance().Me.m_propNumList.Add(p);
            }
        }
    }
    #endregion

    #region 国力
    /// <summary>
    /// Refreshes national power from an embedded NationalPowerInfo object. The UI is touched only
    /// when a UINationalPower exists in the scene, because Unity's FindObjectOfType returns null
    /// when none is active.
    /// </summary>
    void NationalPawerResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData NationalPawerInfo = JsonMapper.ToObject((string)jsonData["NationalPowerInfo"]);
        dealNPInfo(NationalPawerInfo);

        if (FindObjectOfType<UINationalPower>() != null)
        {
            {
                UINP_NationalPower.instance.SetNationalPowerInfo();
            }

            // isneed is read only inside the guard, so the panel is opened only when the national
            // power screen is present.
            if (int.Parse((string)jsonData["isneed"]) == 1)
            {
                UINationalPower.instance.ActiveNationalPowerPanel();
            }
        }
    }
    #endregion

    #region 奏章
    /// <summary>
    /// Turns the ZouZhangInfo array into zouzhang entries. A payload that is not an array adds
    /// nothing.
    /// </summary>
    void ZouZhangResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData ZouZhangInfo = JsonMapper.ToObject((string)jsonData["ZouZhangInfo"]);
        if (ZouZhangInfo.IsArray)
        {
            for (int i = 0; i < ZouZhangInfo.Count; i++)
            {
                zouzhang z = new zouzhang();
                z.icon_id = (int)ZouZhangInfo[i]["head_id"];
                z.content = (string)ZouZhangInfo[i]["content"];
                z.state = (int)ZouZhangInfo[i]["state"];
                GameMain.GetInstance().Me.m_zouzhangList.Add(z);
            }
        }
    }
    #endregion

    #region 国库界面
    /// <summary>
    /// Applies a treasury upgrade. The levels use the same "grain|silver" format as login, and the
    /// gold value is what remains after the upgrade. The treasury, court and gold displays are
    /// refreshed, then props are requested again.
    /// </summary>
    void doUpGuoKuResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        string[] guokuLevel = ((string)jsonData["guokuInfo"]).Split('|');
        GameMain.GetInstance().Me.m_liangkuLevel = int.Parse(guokuLevel[0]);
        GameMain.GetInstance().Me.m_yinkuLevel = int.Parse(guokuLevel[1]);
        int playerGold = int.Parse((string)jsonData["playerGold"]);
        GameMain.GetInstance().Me.m_Gold = playerGold;

        qinzhengManage.Instance.SetInfo();
        UIJLD_QZ_GuoKu.Instance.SetInfo();
        UIMainMenu_JinLuanDian.Instance.SetGold();
        ToServer.GetInstance().AskProp(0);
    }
    #endregion

    #region 妃子
    /// <summary>
    /// Rebuilds m_feiziList from FeiZiInfo, updates jingli, and uses ps to choose which screens to
    /// refresh. Values of ps other than 4 and 8 update data only.
    /// </summary>
    void doFeiZiResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData feiziinfo = JsonMapper.ToObject((string)jsonData["FeiZiInfo"]);
        int ps = int.Parse((string)jsonData["ps"]);

        GameMain.GetInstance().Me.m_jingli = int.Parse((string)jsonData["jingli"]);

        // The list is cleared before the array check, so a payload that is not an array leaves it
        // empty.
        GameMain.GetInstance().Me.m_feiziList.Clear();

        if (feiziinfo.IsArray)
        {
            for (int i = 0; i < feiziinfo.Count; i++)
            {
                FeiZi fz = new FeiZi();
                fz.id = (int)feiziinfo[i]["id"];
                fz.feiwei = (int)feiziinfo[i]["feiwei"];
                fz.meili = (int)feiziinfo[i]["meili"];
                fz.headId = (string)feiziinfo[i]["headId"];
                fz.power = (int)feiziinfo[i]["power"];
                fz.qinmidu = (int)feiziinfo[i]["qinmidu"];
                // maidNum must hold three '|'-separated integers, for example "1|0|2" sets the
                // three maid counts to 1, 0 and 2.
                string[] num = ((string)feiziinfo[i]["maidNum"]).Split('|');
                fz.maid_1_Num = int.Parse(num[0]);
                fz.maid_2_Num = int.Parse(num[1]);
                fz.maid_3_Num = int.Parse(num[2]);

                fz.name = (string)feiziinfo[i]["name"];
                fz.ability = (int)feiziinfo[i]["ability"];
                fz.state = (int)feiziinfo[i]["state"];
                fz.liyizhi = (int)feiziinfo[i]["liyiValue"];
                fz.studyCount = (int)feiziinfo[i]["studyCount"];
                fz.headState = (string)feiziinfo[i]["headState"];
                fz.TagID = (int)feiziinfo[i]["fzTagID"];
                GameMain.GetInstance().Me.m_feiziList.Add(fz);
            }
        }
        // With ps 4 the list, rank and count panels refresh first. The open detail panel is then
        // redrawn for its current targetID.
        if (ps == 4)
        {
            UISGLY_Feizi.Instance.UpdateListInfo();
            UISGLY_FeiWeiPanel.instance.UpdatFeiWeiList();
            UIHG_SanGongLiuYuan.Instance.SetCount();
            // jldNum comes from the outer propNum string, not from the consort entries.
            UISGLY_Feizi.Instance.jldNum = int.Parse((string)jsonData["propNum"]);
            if (UIDetail_FeiZi.fzDetailPanel.activeSelf)
            {
                UIDetail_FeiZi.Instance.SetDetailInfo(UIDetail_FeiZi.Instance.targetID);
            }
        }
        else if (ps == 8)
        {
            UIHG_ChuXiuGong.instance.ShowFeiziLieBiao();
        }
    }
    #endregion

    #region 皇子

    /// <summary>
    /// Replaces the stored prince whose id matches the new record. It stops at the first match, and
    /// a record with no matching id is dropped rather than added.
    /// </summary>
    void UpdateOneHuangZi(JsonData huangziInfo)
    {
        HuangZi hz = doOneHuangZi(huangziInfo);
        for (int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++)
        {
            if (hz.id == GameMain.GetInstance().Me.m_huangziList[i].id)
            {
                GameMain.GetInstance().Me.m_huangziList[i] = hz;
                break;
            }
        }
    }

    /// <summary>
    /// Builds a HuangZi from one JSON object. Most fields are cast directly, marry is cast as a
    /// JSON boolean, and peiyangCount is parsed from its text so it works as either a number or a
    /// string.
    /// </summary>
    HuangZi doOneHuangZi(JsonData huangziInfo)
    {
        HuangZi hz = new HuangZi();
        hz.id = (int)huangziInfo["id"];
        hz.head_id = (int)huangziInfo["headId"];
        hz.level = (int)huangziInfo["level"];
        hz.isMarry = (bool)huangziInfo["marry"];
        hz.molitary = (int)huangziInfo["molitary"];
        hz.politics = (int)huangziInfo["politics"];
        hz.business = (int)huangziInfo["business"];
        hz.agriculture = (int)huangziInfo["agriculture"];
        hz.name = (string)huangziInfo["name"];
        hz.skillId = (int)huangziInfo["skillId"];
        hz.zhiziId = (int)huangziInfo["zhiziId"];
        hz.motherId = (int)huangziInfo["motherId"];
        hz.huoliNum = (int)huangziInfo["huoLiNum"];
        hz.juewei = (int)huangziInfo["jueWei"];
        hz.sex = (int)huangziInfo["sex"];
        hz.relation = (int)huangziInfo["relation"];
        hz.MarryObject = (int)huangziInfo["marryObject"];
        hz.MarryTime = (string)huangziInfo["marryTime"];
        hz.ts_business = (int)huangziInfo["ts_bus"];
        hz.ts_agriculture = (int)huangziInfo["ts_agr"];
        hz.ts_molitary = (int)huangziInfo["ts_mol"];
        hz.ts_politics = (int)huangziInfo["ts_pol"];
        // The server key peiyangCount fills studyCount.
        hz.studyCount = int.Parse(huangziInfo["peiyangCount"].ToString());
        return hz;
    }

    /// <summary>
    /// Builds a DaChenInfo from one minister object, mapping every field by key. The full-list
    /// handlers and the single-record updates both use it.
    /// </summary>
    DaChenInfo doOneChenZi(JsonData dachenInfo)
    {
        DaChenInfo info = new DaChenInfo();
        info.dachenid = (int)dachenInfo["daChenId"];
        info.level = (int)dachenInfo["level"];
        info.jungong = (int)dachenInfo["jungong"];
        info.gongxun = (int)dachenInfo["gongxun"];
        info.guanzhi = (int)dachenInfo["guanzhi"];
        info.money_to_up = (int)dachenInfo["money_to_up"];

        info.zizhi_agriculture = (int)dachenInfo["zizhi_agriculture"];
        info.zizhi_business = (int)dachenInfo["zizhi_business"];
        info.zizhi_molitary = (int)dachenInfo["zizhi_molitary"];
        info.zizhi_politics = (int)dachenInfo["zizhi_politics"];
        info.isMingJiang = (bool)dachenInfo["mingJiang"];

        info.xx_agr = (int)dachenInfo["xx_agr"];
        info.xx_bus = (int)dachenInfo["xx_bus"];
        info.xx_mol = (int)dachenInfo["xx_mol"];
        info.xx_pol = (int)dachenInfo["xx_pol"];
        info.renqi = (int)dachenInfo["renqi"];
        info.waijiaodian = (int)dachenInfo["waijiaodian"];
        info.jcchushi = (int)dachenInfo["jcChushi"];
        info.toup_money = (int)dachenInfo["toUp_money"];
        info.hualing = (int)dachenInfo["hualing"];
        info.peiDianNum = (int)dachenInfo["peidianCount"];
        info.czd_bus = (int)dachenInfo["czd_bus"];
        info.czd_agr = (int)dachenInfo["czd_agr"];
        info.czd_pol = (int)dachenInfo["czd_pol"];
        info.czd_mol = (int)dachenInfo["czd_mol"];
        info.jc_agr = (int)dachenInfo["jc_agr"];
        info.jc_bus = (int)dachenInfo["jc_bus"];
        info.jc_mol = (int)dachenInfo["jc_mol"];
        info.jc_pol = (int)dachenInfo["jc_pol"];
        // The tb_ fields and xiDian are read as strings, unlike the integer stat fields around
        // them.
        info.tb_agr = (string)dachenInfo["tb_agr"];
        info.tb_bus = (string)dachenInfo["tb_bus"];
        info.tb_mol = (string)dachenInfo["tb_mol"];
        info.tb_pol = (string)dachenInfo["tb_pol"];
        info.xidian = (string)dachenInfo["xiDian"];
        info.skill_bus = (int)dachenInfo["skill_bus"];
        info.skill_agr = (int)dachenInfo["skill_agr"];
        info.skill_pol = (int)dachenInfo["skill_pol"];
        info.skill_mol = (int)dachenInfo["skill_mol"];
        info.yxd_curWinCount = (int)dachenInfo["yxd_curWincount"];
        info.yxd_totalWinCount = (int)dachenInfo["yxd_totalWinCount"];
        info.jc_curWinCount = (int)dachenInfo["jc_curWincount"];
        info.jc_totalWinCount = (int)dachenInfo["jc_totalWinCount"];

        info.skill_bus_money = (int)dachenInfo["skill_bus_money"];
        info.skill_agr_money = (int)dachenInfo["skill_agr_money"];
        info.skill_pol_money = (int)dachenInfo["skill_pol_money"];
        info.skill_mol_money = (int)dachenInfo["skill_mol_money"];
        // upStarInfo is kept as the raw ToString() text of the node, whatever JSON type it has.
        info.upStarInfo = dachenInfo["upStarInfo"].ToString();
        return info;
    }


    /// <summary>
    /// Rebuilds m_huangziList and then acts on type: 1 fills the training panel and birth times, 2
    /// fills the marriage request list, 3 opens the title panel, 4 refreshes the consort screen.
    /// </summary>
    void doHuangZiResult(string str)
    {
        // isClick is set before anything is parsed, so it is set even when parsing later fails.
        UIManager.Instance.isClick = true;
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData huangziInfo = JsonMapper.ToObject((string)jsonData["HuangZiInfo"]);
        int type = int.Parse((string)jsonData["type"]);


        GameMain.GetInstance().Me.m_huangziList.Clear();
        if (huangziInfo.IsArray)
        {
            for (int i = 0; i < huangziInfo.Count; i++)
            {
                //皇子信息更新
                HuangZi hz = doOneHuangZi(huangziInfo[i]);
                GameMain.GetInstance().Me.m_huangziList.Add(hz);
            }
        }
        if (type == 1)
        {
            // propNum holds four '|'-separated counts in the order hld, xhd, tm and xl. Fewer than
            // four parts would throw.
            string[] nums = ((string)jsonData["propNum"]).Split('|');
            UISSF_PeiYangPanel.instance.hldNum = int.Parse(nums[0]);
            UISSF_PeiYangPanel.instance.xhdNum = int.Parse(nums[1]);
            UISSF_PeiYangPanel.instance.tmNum = int.Parse(nums[2]);
            UISSF_PeiYangPanel.instance.xlNum = int.Parse(nums[3]);

            // Birth times are matched to princes by position, so timeInfo must hold at least as
            // many entries as the list, in the same order as HuangZiInfo.
            JsonData timeInfo = JsonMapper.ToObject((string)jsonData["timeInfo"]);
            for (int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++)
            {
                GameMain.GetInstance().Me.m_huangziList[i].bornTime = (int)timeInfo[i];
            }

            UIMainMenu_ShangShuFang.Instance.ActivePeiYangPanel();

            // Once the training panel is opened, any HouGong menu still in the scene is destroyed.
            if (FindObjectOfType<UIMainMenu_HouGong>() != null)
            {
                Destroy(FindObjectOfType<UIMainMenu_HouGong>().gameObject);
            }
        }
        else if (type == 2)
        {
            // Each entry of tqInfo is stored as its ToString() text, replacing the panel's
            // previous list before UpdateWeiHunList redraws it.
            JsonData tqInfo = JsonMapper.ToObject((string)jsonData["tqInfo"]);
            UILFD_WeiHunPanel.Instance.m_tqInfo.Clear();
            for (int i = 0; i < tqInfo.Count; i++)
            {
                UILFD_WeiHunPanel.Instance.m_tqInfo.Add(tqInfo[i].ToString());
            }
            UILFD_WeiHunPanel.Instance.UpdateWeiHunList();
        }
        else if (type == 3)
        {
            UIMainMenu_ShangShuFang.Instance.ActiveJueWeiPanel();
        }
        else if (type == 4)
        {
            UISGLY_Feizi.Instance.SetInfo();
        }
    }

    /// <summary>
    /// Stores the attribute gains from quick training for the training panel and marks them for
    /// display. It then asks the server again for prince data and national power.
    /// </summary>
    void doQiuckPYResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData shuzhi = JsonMapper.ToObject((string)jsonData["sjInfo"]);
        UISSF_PeiYangPanel.instance.list.Clear();
        for (int i = 0; i < shuzhi.Count; i++)
        {
            UISSF_PeiYangPanel.instance.list.Add((int)shuzhi[i]);
        }
        UISSF_PeiYangPanel.instance.isShow = true;
        ToServer.GetInstance().AskHuangziData(1, true);
        ToServer.GetInstance().AskNationalPower(0);
    }

    #endregion

    #region 大臣
    /// <summary>
    /// Rebuilds m_dachenList from the DaChenInfo array. Each dependent screen is refreshed only if
    /// its object is present in the scene.
    /// </summary>
    void doDaChenResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData DaChenInfo = JsonMapper.ToObject((string)jsonData["DaChenInfo"]);

        GameMain.GetInstance().Me.m_dachenList.Clear();
        if (DaChenInfo.IsArray)
        {
            for (int i = 0; i < DaChenInfo.Count; i++)
            {
                //大臣信息更新
                DaChenInfo info = doOneChenZi(DaChenInfo[i]);
                GameMain.GetInstance().Me.m_dachenList.Add(info);
            }
        }

        if (FindObjectOfType<UIMainMenu_HanLinYuan>() != null)
        {
            UIMainMenu_HanLinYuan.Instance.SetInfo();

            {
                UIHLY_DaChenListPanel.Instance.UpDateDaChenList();
            }
            if (FindObjectOfType<UIDetail_JiangChen>() != null)
            {
                // The breakthrough and detail views are redrawn only while the breakthrough panel
                // is visible, using the minister id the detail view already tracks.
                if (UIDetail_JiangChen.Instance.topoPanel.activeSelf)
                {
                    UIDetail_JiangChen.Instance.SetTuPoInfo();
                    UIDetail_JiangChen.Instance.SetDetailInfo(false, UIDetail_JiangChen.Instance.curDcID);
                }
            }
        }

        if (FindObjectOfType<UIMainMenu_LingYanGe>() != null)
        {
            UIMainMenu_LingYanGe.Instance.UpDateDaChenList();
        }
    }

    /// <summary>
    /// Applies one minister's breakthrough. The list entry is patched first, so the detail refresh
    /// for the same id runs after the new values are stored.
    /// </summary>
    void doTuBoResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData Newdachen = JsonMapper.ToObject((string)jsonData["dcInfo"]);
        UpDateOneDaChenInfo(Newdachen);
        UIDetail_JiangChen.Instance.SetDetailInfo(false, (int)Newdachen["daChenId"]);
        UIDetail_JiangChen.Instance.SetTuPoInfo();
    }

    /// <summary>
    /// Applies a minister skill upgrade: the minister record, the remaining money and the props
    /// after the cost are all replaced. The Hanlin screen is then refreshed.
    /// </summary>
    void doUpDcSkillResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData Newdachen = JsonMapper.ToObject((string)jsonData["dcInfo"]);
        UpDateOneDaChenInfo(Newdachen);

        // money is stored in a long and parsed as a long here.
        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse(jsonData["money"].ToString());

        // ToString() is used so that propInfo reaches dealPropInfo in the "id|count,..." text form
        // it parses.
        dealPropInfo(jsonData["propInfo"].ToString());

        UIMainMenu_HanLinYuan.Instance.SetInfo();
        // isStar acts as a one-shot flag. It is cleared before the skill panel is opened, so the
        // panel opens once per flagged upgrade.
        if (UIDetail_JiangChen.Instance.isStar)
        {
            UIDetail_JiangChen.Instance.isStar = false;
            UIDetail_JiangChen.Instance.ActiveLuanZhanSkillPanel();
        }
    }

    /// <summary>
    /// Applies a minister's attribute reroll. Props are replaced and the record patched before the
    /// detail and reroll views are redrawn for that minister's id.
    /// </summary>
    void doXiDianResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData Newdachen = JsonMapper.ToObject((string)jsonData["dcInfo"]);
        dealPropInfo(jsonData["propInfo"].ToString());
        UpDateOneDaChenInfo(Newdachen);
        UIDetail_JiangChen.Instance.SetDetailInfo(false, (int)Newdachen["daChenId"]);
        UIDetail_JiangChen.Instance.SetXiDianInfo();
    }

    /// <summary>
    /// Replaces the stored minister with the matching dachenid, stopping at the first match. An id
    /// not in the list changes nothing.
    /// </summary>
    void UpDateOneDaChenInfo(JsonData dachenInfo)
    {
        DaChenInfo info = doOneChenZi(dachenInfo);
        for (int i = 0; i < GameMain.GetInstance().Me.m_dachenList.Count; i++)
        {
            if (info.dachenid == GameMain.GetInstance().Me.m_dachenList[i].dachenid)
            {
                GameMain.GetInstance().Me.m_dachenList[i] = info;
                break;
            }
        }
    }
    /// <summary>
    /// Applies a minister promotion result: the money left, the updated record, the shenji id and
    /// the result lines for the list panel. National power is then requested again.
    /// </summary>
    void doUpDaChenResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        // money is parsed as a long here as well.
        GameMain.GetInstance().Me.m_nationalPower.m_money = long.Parse((string)jsonData["money"]);
        // Despite its name, id holds the full minister record parsed from DaChenInfo.
        JsonData id = JsonMapper.ToObject((string)jsonData["DaChenInfo"]);
        // result must be a JSON array of strings, because each element is cast to string.
        JsonData result = JsonMapper.ToObject((string)jsonData["result"]);
        UpDateOneDaChenInfo(id);

        UIHLY_DaChenListPanel.Instance.sjID = int.Parse((string)jsonData["shenji"]);
        UIHLY_DaChenListPanel.Instance.result.Clear();
        for (int i = 0; i < result.Count; i++)
        {
            UIHLY_DaChenListPanel.Instance.result.Add((string)result[i]);
        }

        ToServer.GetInstance().AskNationalPower(0);

    }

    /// <summary>
    /// The payload here is a plain integer string, not JSON. A value of 0 shows no tip.
    /// </summary>
    void doShenJiTip(string str)
    {
        int ShenJiid = int.Parse(str);
        if (ShenJiid != 0)
        {
            UIManager.Instance.ShowShenJiTip(ShenJiid);
        }
    }

    /// <summary>
    /// Replaces the whole minister list after recruitment, refreshes the three minister panels, and
    /// shows a success message.
    /// </summary>
    void doRecruitDaChenResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData DaChenInfo = JsonMapper.ToObject((string)jsonData["DaChenInfo"]);
        GameMain.GetInstance().Me.m_dachenList.Clear();

        if (DaChenInfo.IsArray)
        {
            for (int i = 0; i < DaChenInfo.Count; i++)
            {
                //大臣信息更新
                DaChenInfo info = doOneChenZi(DaChenInfo[i]);
                GameMain.GetInstance().Me.m_dachenList.Add(info);
            }
        }

        UIMainMenu_HanLinYuan.Instance.SetInfo();
        UIHLY_DaChenListPanel.Instance.UpDateDaChenList();
        UIHLY_ZhaoMu.Instance.UpdateDaChenList();

        // ActiveMsgBox comes first so that a UIMsgTipBox is active, because FindObjectOfType only
        // finds active objects.
        UIManager.Instance.ActiveMsgBox();
        FindObjectOfType<UIMsgTipBox>().SetInfo("招募成功，请前往现有大臣界面查看");
    }
    #endregion

    #region 金銮殿
    /// <summary>
    /// Updates the memorial counter and its recovery countdown when the Jinluandian menu is in the
    /// scene. It then stores settlement, foreign affairs, task and achievement state for
    /// SetTaskSate.
    /// </summary>
    void doUpdateZouZhangCountResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        int ZouZhangCount = int.Parse((string)jsonData["ZouZhangCount"]);

        if (FindObjectOfType<UIMainMenu_JinLuanDian>() != null)
        {
            UIMainMenu_JinLuanDian.Instance.UpdateZouZhangNumLabel(ZouZhangCount);
            float ZouZhangLeftTime = float.Parse((string)jsonData["recoverTime"]);
            if (ZouZhangLeftTime > 0)
            {
                UIMainMenu_JinLuanDian.Instance.isUpdateTime = true;
                // The countdown is the whole part of the remaining seconds plus one, for example
                // 12.4 gives 13. A value of 0 or less hides the timer instead.
                UIMainMenu_JinLuanDian.Instance.startTime = (int)ZouZhangLeftTime + 1;
                UIMainMenu_JinLuanDian.Instance.m_curTime.gameObject.SetActive(true);
            }
            else
            {
                UIMainMenu_JinLuanDian.Instance.m_curTime.gameObject.SetActive(false);
            }
        }

        // The flags go through ToString and bool.Parse, so they accept a JSON boolean or the text
        // "true"/"false".
        UIMainMenu_JinLuanDian.Instance.isJieSuan = bool.Parse(jsonData["isJieShuan"].ToString());
        UIMainMenu_JinLuanDian.Instance.wjdInfo = jsonData["wjdInfo"].ToString();
        UIMainMenu_JinLuanDian.Instance.taskInfo = jsonData["taskInfo"].ToString();
        UIMainMenu_JinLuanDian.Instance.isHaveFinishAchive = bool.Parse(jsonData["haveActive"].ToString());
        UIMainMenu_JinLuanDian.Instance.SetTaskSate();
    }

    /// <summary>
    /// Shows one extracted memorial. ZouZhangInfo is a single object here, not an array, and the
    /// count refresh is requested before the panel opens.
    /// </summary>
    void doExtractZouZhangResult(string str)
    {
        JsonData jsonData = JsonMapper.ToObject(str);
        JsonData ZouZhangInfo = JsonMapper.ToObject((string)jsonData["ZouZhangInfo"]);

        //奏章个数变化
        ToServer.GetInstance().AskUpdateZouZhangCount();

        zouzhang z = new zouzhang();
        z.id = (int)ZouZhangInfo["id"];
        z.icon_id = (int)ZouZhangInfo["head_id"];
        z.content = (string)ZouZhangInfo["content"];
        z.type = (int)ZouZhangInfo["type"];
        z.value = (int)ZouZhangInfo["value"];
        // gainValue arrives as a numeric string in the outer object and becomes the memorial's
        // stored value.
        int gainValue = int.Parse((string)jsonData["gainValue"]);
        z.value = gainValue;

        // The panel is activated before SetZouZhangInfo, so the manager receives the memorial once
        // its panel is shown.
        UIMainMenu_JinLuanDian.Instance.ActiveZouZhangPanel();
        zouzhangManage.Instance.SetZouZhangInfo(z);
    }
    #endregion
}
