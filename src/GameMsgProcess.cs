/*
 * Takes server responses as JSON text from Net's message queue and routes each one by its integer
 * ErrorCode. A response can lead to a UI update, a follow-up request through ToServer, or a
 * per-code handler method. GetInstance finds or creates the component, and Start keeps its
 * GameObject alive across scene loads so the routing carries on between scenes. Update drains the
 * queue every frame and hands each string to dealMsg on Unity's main thread, where the UI
 * singletons are touched. A disconnection code offers a relogin button wired to ReLogin, and
 * OnApplicationQuit closes the message thread.
 */
using UnityEngine;
using LitJson;
using System;

public partial class GameMsgProcess : MonoBehaviour
{
    /// <summary>
    /// Set only by GetInstance, never by Start or Awake; it holds the scene copy of this component
    /// when one exists.
    /// </summary>
    private static GameMsgProcess Instance;
    //处理服务端下发数据组件，该脚本不允许删除
    private NetworkFunction[] m_NetWorkFunctionS;
   
    /// <summary>
    /// The first call searches the loaded scenes for an existing GameMsgProcess. Only if none is
    /// found does it build a new GameObject named GameMsgProcess with the component added. Later
    /// calls return the cached reference without searching.
    /// </summary>
    public static GameMsgProcess GetInstance()
    {
        // Unity overloads == for its objects, so this check is also true after the cached
        // component has been destroyed. That case triggers a fresh lookup instead of returning the
        // dead reference.
        if (null == Instance)
        {
            Instance = FindObjectOfType<GameMsgProcess>();
            if (null == Instance)
            {
                // A component added here gets its own Start, so it also calls DontDestroyOnLoad
                // and persists like one placed in a scene.
                Instance = new GameObject("GameMsgProcess").AddComponent<GameMsgProcess>();
            }
        }
        return Instance;
    }
    void Start()
    {
        // Without this the dispatcher would be unloaded with its scene and queued responses would
        // stop being processed. It takes effect only once Start has run, which happens before this
        // object's first Update.
        DontDestroyOnLoad(this.gameObject);
    }
    void Update()
    {
        // Drains as many results as are queued in one frame. GetResultQueCount is read again on
        // every pass.
        while (Net.GetInstance().m_MsgThread.GetResultQueCount() > 0)
        {
            string mStr = Net.GetInstance().m_MsgThread.GetResultQueData();
            // A null or empty entry ends draining for this frame. Anything still counted in the
            // queue is picked up again on the next Update.
            if (mStr == null || mStr.Equals(string.Empty))
            {
                break;
            }
            // Dispatch is synchronous. An exception thrown while parsing inside dealMsg leaves
            // this loop, and the remaining results wait for a later frame.
            dealMsg(mStr);
        }
    }
    /// <summary>
    /// Button callback handed to the message box for the disconnection code (112). It tears the UI
    /// down to the login screen and then shows the login view.
    /// </summary>
    void ReLogin(GameObject btn)
    {
        // Leveal is called through the static Instance only when a UIMainMenu_HouGong object is
        // actually found, so this step is skipped when that menu is not present.
        if (null != FindObjectOfType<UIMainMenu_HouGong>())
        {
            UIMainMenu_HouGong.Instance.Leveal();
        }

        // Destroy defers removal until the end of the frame, so childCount and the child indices
        // stay fixed during this loop and every child is visited once. Each FindObjectOfType call
        // reads whichever UIRoot Unity finds first.
        for (int i = 0; i < FindObjectOfType<UIRoot>().transform.childCount; i++)
        {
            // Children are kept by exact name. A child renamed away from "Main Camera" or
            // "loginUI" would be destroyed along with the rest.
            if (FindObjectOfType<UIRoot>().transform.GetChild(i).gameObject.name != "Main Camera" && FindObjectOfType<UIRoot>().transform.GetChild(i).gameObject.name != "loginUI")
            {
                Destroy(FindObjectOfType<UIRoot>().transform.GetChild(i).gameObject);
            }
        }
        // Runs after the teardown is scheduled, so the login view is shown while the other UI
        // children are on their way out.
        UIManager.Instance.ShowLogin(btn);
    }
    //数据转发
    public void dealMsg(string mStr)
    {
        // The whole message is parsed once here. Several cases below parse mStr again into their
        // own JsonData before reading their fields.
        JsonData jd = JsonMapper.ToObject(mStr);
        // ErrorCode has to arrive as a JSON string of digits. The cast to string needs a
        // string-typed JsonData, and int.Parse throws on anything that is not a plain integer,
        // which ends this call before any case runs.
        int errorCode = int.Parse((string)jd["ErrorCode"]);


        Debug.Log("errorcode == " + errorCode);

        // Each case handles one code. Most codes either call a handler method with the raw text,
        // show a fixed tip, or send a follow-up request. An unmatched code reaches default and is
        // only logged.
        switch (errorCode)
        {
            //网络断开连接
            case 112:
                // isClick is set back to true so guarded buttons respond again after the
                // connection has dropped.
                UIManager.Instance.isClick = true;
                // FindObjectOfType skips inactive objects, so every tip below calls ActiveMsgBox
                // first and relies on it leaving a UIMsgTipBox active for the lookup that follows.
                UIManager.Instance.ActiveMsgBox();
                loginManage.Instance.isShowAccount = true;
                // SetDriectInfo wires ReLogin as the box's action, which is the only path shown
                // here that sends the player back to the login screen.
                FindObjectOfType<UIMsgTipBox>().SetDriectInfo("重新登录", ReLogin);
                break;
            //网络超时
            case 91:
                // Set as for 112: the request that timed out had cleared it, which would hold every
                // guarded button at its loading message.
                UIManager.Instance.isClick = true;
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请求超时");
                break;
            //硫磺冶炼厂解锁
            case 107:
                JsonData hg_liuhuang = JsonMapper.ToObject(mStr);
                // taskCount and position are both read from string fields and stored before
                // ActiveMainPanel runs, so the panel opens with the new values.
                UIHG_JTD_MainPanel.instance.taskCount = int.Parse((string)hg_liuhuang["count"]);
                UIHG_JTD_MainPanel.instance.index = int.Parse((string)hg_liuhuang["position"]);
                // isCanDo is cleared before the main panel is activated.
                UIHG_JiaoTaiDianPanel.instance.isCanDo = false;
                UIHG_JiaoTaiDianPanel.instance.ActiveMainPanel();
                break;
            //登录成功   
            case 2:
                // LoginResult receives the full response text, not the parsed object, and parses
                // it itself.
                LoginResult(mStr);
                Debug.Log("登录成功");
                break;
            //检查版本更新
            case 402:
                doVersion(mStr);
                break;
            //登录失败，格式错误
            case 3:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("登录失败,错误的帐号或密码");
                break;
            //创建玩家成功
            case 109:
                doCreatePlayerResult(mStr);
                break;
            //修改名称
            case 74:
                doModifyPlayerNameResult(mStr);
                break;
            //招募天兵
            case 369:
                doUpTianBing(mStr);
                break;
            //征战
            case 352:
                JsonData mzhengzhanJD = JsonMapper.ToObject(mStr);
                // zhaojianCount is updated before ShowLunZhan, so the refreshed panel reads the
                // new count.
                GameMain.GetInstance().mInfo.zhaojianCount = int.Parse((string)mzhengzhanJD["count"]);
                UIYXD_MainPanel.Instance.isZhaoJian = true;
                //征战功能改为手动刷新
                UIYXD_LunZhanPanel.Instance.ShowLunZhan();
                break;
            //解锁成功
            case 260:
                doUnlockResult(mStr);
                break;
            //已解锁
            case 261:
                // Code 261 is accepted and deliberately does nothing, which keeps it out of the
                // default log.
                break;
            //贡献值不足
            case 113:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("兑换失败，贡献度不足");
                break;
            case 471:
                // Code 471 carries no data that is read here. It only triggers a fresh
                // AskJCChuShiInfo request.
                ToServer.GetInstance().AskJCChuShiInfo();
                break;
            //请求国力成功
            case 120:
                NationalPawerResult(mStr);
                Debug.Log("请求国力成功");
                break;
            //请求国力失败
            case 121:
                Debug.Log("请求国力失败");
                break;
            //搜索联盟
            case 459:
                doFindLMShenQingResult(mStr);
                break;
            //成为会员
            case 461:
                ToServer.GetInstance().AskLmShenQingInfo();
                break;
            //成为首领
            case 463:
                ToServer.GetInstance().AskFindLMMemberInfo();
                break;
            //霸主世界资格
            case 424:
                doBaMianShiJieResult(mStr);
                break;
            //上次世界信息
            case 426:
                doShangCiShiJieResult(mStr);
                break;
            //膜拜礼包
            case 356:
                doMoBaiReslt(mStr);
                break;
            //升级科技信息
            case 453:
                doUpDcSkillResult(mStr);
                break;
            //世界霸主领取
            case 422:
                doCsAwardResult(mStr);
                break;
            //接受刺杀任务
            case 168:
                doAcceptFeiZiTaskResult(mStr);
                break;
            //配阳合成
            case 240:
                doSysthesisResult(mStr);
                break;
            //选秀请求
            case 437:
                doSelectXiangQinResult(mStr);
                break;
            //联盟修改信息
            case 359:
                doModifyLianMengInfo(mStr);
                break;
            case 457:
                doLMDetailInfo(mStr);
                break;
            //生成物品材料不足
            case 241:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("材料不足");
                break;
            //生龙活虎 购买成功返回和buyinfo一样
            case 430:
                doBuyLssxResult(mStr);
                break;

            //宫斗恢复
            case 406:
                doRecoverDcResult(mStr);
                break;
            //入侵挑战
            case 348:
                doPangdanResult(mStr);
                break;
            // 吊打
            case 178:
                doTaFaResult(mStr);
                break;
            // 联盟副本开启
            case 363:
                doLmfbOpenResult(mStr);
                break;
            //取谥号
            case 354:
                doQuMingResult(mStr);
                break;
            //加入联盟
            case 346:
                ToServer.GetInstance().AskFindLMInfo(0);
                break;
            //使用道具
            case 62:
                doUsePropResult(mStr);
                break;
            //充值
            case 58:
                doRechargeResult(mStr);
                break;
            case 59:
                doMsgBoxResult(mStr);
                break;
            //国库文明升级
            case 465:
                doCultureResult(mStr);
                break;
            //请求奏章数据成功
            case 123:
                ZouZhangResult(mStr);
                Debug.Log("请求奏章成功");
                break;
            //请求奏章数据失败
            case 124:
                Debug.Log("请求奏章失败");
                break;
            //请求升级国库成功
            case 126:
                doUpGuoKuResult(mStr);
                Debug.Log("请求升级国库成功");
                break;
            //国库已达最高等级
            case 127:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("国库等级已达上限");
                break;

            #region 商城
            //商城充值成功,购买道具成功
            case 325:
                JsonData sj_mSucccess = JsonMapper.ToObject(mStr);
                // Gold comes back as a string field. Both gold displays are refreshed right after
                // the value is stored so they show the same amount.
                GameMain.GetInstance().Me.m_Gold = int.Parse((string)sj_mSucccess["gold"]);
                mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
                mainManage.Instance.SetMainInfo(UIMainMenu_JinLuanDian.Instance.m_gold);
                // type selects the reply. Types 1 and 5 share one tip, type 2 shows another, and
                // type 6 closes the first-charge panel and shows its finished state. Any other
                // type shows nothing.
                int fType = int.Parse((string)sj_mSucccess["type"]);
                if (fType == 1 || fType == 5)
                {
                    UIManager.Instance.ActiveMsgBox();
                    FindObjectOfType<UIMsgTipBox>().SetInfo("领取成功");
                }
                else if (fType == 2)
                {
                    UIManager.Instance.ActiveMsgBox();
                    FindObjectOfType<UIMsgTipBox>().SetInfo("购买成功");
                }
                else if (fType == 6)
                {
                    mainManage.Instance.CloseShouChong();
                    mainManage.Instance.ShowFinishShouChong();
                }
                // Runs for every type, including ones that matched no branch above, so the buy
                // information is always requested again for that type.
                ToServer.GetInstance().AskBuyInfo(fType);
                break;
            case 377:
                ToServer.GetInstance().AskFindTiQinInfo();//解除提亲后，要刷新提亲信息
                break;
            //解除提亲已失效
            case 378:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("该信息已无效");
                ToServer.GetInstance().AskFindTiQinInfo();
                break;
            //权限不足
            case 327:
                JsonData Jd_mannage = JsonMapper.ToObject(mStr);
                int power_type = int.Parse((string)Jd_mannage["type"]);
                UIManager.Instance.ActiveMsgBox();
                // The box is activated before the type check. For a type other than 1, 2 or 5 it
                // opens without a SetInfo call in this case.
                if (power_type == 1 || power_type == 5)
                {
                    FindObjectOfType<UIMsgTipBox>().SetInfo("请充值");
                }
                else if (power_type == 2)
                {
                    FindObjectOfType<UIMsgTipBox>().SetInfo("购买权限不够");
                }
                break;
            //已经/次数用完
            case 326:
                JsonData Jd_manageOver = JsonMapper.ToObject(mStr);
                int power_typeOver = int.Parse((string)Jd_manageOver["type"]);
                UIManager.Instance.ActiveMsgBox();
                // Same shape as 327: types 1 and 5 share one tip, type 2 gets another, and any
                // other type opens the box without setting new text here.
                if (power_typeOver == 1 || power_typeOver == 5)
                {
                    FindObjectOfType<UIMsgTipBox>().SetInfo("已领取");
                }
                else if (power_typeOver == 2)
                {
                    FindObjectOfType<UIMsgTipBox>().SetInfo("购买次数已用完");
                }
                break;
            #endregion


            //洞房请求兴趣成功
            case 92:
                JsonData jiuJD = JsonMapper.ToObject(mStr);
                // jxCount is stored first because the price shown below is derived from it.
                GameMain.GetInstance().mInfo.jxCount = int.Parse((string)jiuJD["jxCount"]);
                // Price is 2500 × 4^jxCount. For example, jxCount 2 gives 16 × 2500 = 40000. The
                // product fits an int only up to jxCount 9 (655,360,000); from 10 on the float
                // result exceeds int.MaxValue.
                int quickMoneyStr = (int)(Mathf.Pow(4, GameMain.GetInstance().mInfo.jxCount) * 2500);
                UIManager.Instance.ActiveMsgBox();
                // The confirm action is UIYXD_LZ_ZhenRong.Instance.AskAginYanxi, so that instance
                // must exist when this code arrives.
                FindObjectOfType<UIMsgTipBox>().SetDriectInfo("灌酒失败，对方消耗解酒丹*1\n\n是否再次设宴?\n(消耗" + quickMoneyStr + "银两)", UIYXD_LZ_ZhenRong.Instance.AskAginYanxi);
                break;
            //突破
            case 390:
                doTuBoResult(mStr);
                break;
            //成长点不足
            case 391:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("成长点不足");
                break;
            //稀典死亡霸气
            case 393:
                doXiDianResult(mStr);
                break;
            //封号回调
            case 371:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("封号成功");
                break;
            //请求屏蔽数据成功
            case 414:
                doFindPBPlayerInfoResult(mStr);
                break;
            //添加屏蔽数据成功
            case 416:
                ToServer.GetInstance().AskMyPingBiData();
                break;
            //换装出售霸气
            case 372:
                UIDetail_FeiZi.Instance.ShowMsgShili();
                break;
            case 374:
                // The argument 4 is passed through unchanged to AskFeiziData.
                ToServer.GetInstance().AskFeiziData(4);
                break;
            //换装次数已用完
            case 375:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("换装次数已用完");
                break;

            //要塞City
            case 410:
                // The message list is requested for the channel currently held by UIJL_PingDao
                // before its function panel is closed.
                ToServer.GetInstance().AskFindMsg(UIJL_PingDao.Instance.channelID);
                UIJL_PingDao.Instance.CloseFuncPanel();
                break;

            //请求妃子数据成功
            case 129:
                doFeiZiResult(mStr);
                Debug.Log("请求妃子数据成功");
                break;
            //请求妃子数据失败
            case 130:
                Debug.Log("请求妃子数据失败");
                break;
            //请求皇子数据成功
            case 132:
                doHuangZiResult(mStr);
                Debug.Log("请求皇子数据成功");
                break;
            //请求皇子数据失败
            case 133:
                Debug.Log("请求皇子数据失败");
                break;
            //请求大臣数据成功
            case 135:
                doDaChenResult(mStr);
                Debug.Log("请求大臣数据成功");
                break;
            //请求大臣数据失败
            case 136:
                Debug.Log("请求大臣数据失败");
                break;
            //购买成功返回信息
            case 350:
                doBuyInfoResult(mStr);
                break;
            //钦按奏折成功
            case 323:
                doAcceptQinAnResult(mStr);
                break;
            //请求更新奏章次数成功
            case 138:
                doUpdateZouZhangCountResult(mStr);
                Debug.Log("请求更新奏章次数成功");
                break;
            //请求更新奏章次数失败
            case 139:
                Debug.Log("请求更新奏章次数失败");
                break;
            //请求抽取奏章成功
            case 141:
                doExtractZouZhangResult(mStr);
                Debug.Log("请求抽取奏章成功");
                break;
            //请求抽取奏章失败
            case 142:
                Debug.Log("请求抽取奏章失败");
                break;

            //签到信息
            case 329:
                doQiandaoInfoResult(mStr);
                break;
            //已经连续签到三天次数已用完
            case 331:
                // Code 331 triggers a refresh with sign-in info type 2 and shows no tip.
                ToServer.GetInstance().AskQianDaoInfo(2);
                break;
            //整签成功
            case 333:
                JsonData back_jd_qian = JsonMapper.ToObject(mStr);
                // Gold is stored and the main gold text refreshed before the sign-in panels are
                // updated.
                GameMain.GetInstance().Me.m_Gold = int.Parse((string)back_jd_qian["gold"]);
                mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
                // type is read through ToString, so a string field or a numeric field both parse
                // here, unlike the (string) casts used elsewhere.
                int type = int.Parse(back_jd_qian["type"].ToString());
                ToServer.GetInstance().AskQianDaoInfo(type);
                //特殊处理 签订三天暖心礼包
                if(type == 2)
                {
                    // Only type 2 marks the award panel as taken and redraws it. Every type still
                    // calls ShowFinish and reloads the treasure data below.
                    UIQD_AwardPanel.Instance.isGet = 1;
                    UIQD_AwardPanel.Instance.SetInfo();
                }
                UIMainMenu_QianDao.Instance.ShowFinish(type);
                // zbInfo is nested data passed on as text, and doZhenBaoInfo parses it.
                doZhenBaoInfo(back_jd_qian["zbInfo"].ToString());
                break;
            //领取珍宝
            case 439:
                doZhenBaoResult(mStr);
                break;
            //已领取
            case 334:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("已领取");
                break;
            //外交宣言
            case 340:
                doWaiJiaoXuanYan(mStr);
                break;
            //炉石传说
            case 338:
                // mingChenPanel is reached as a static member and hidden before the follow-up
                // AskChuShi request is sent.
                UIYXD_RM_MingChen.mingChenPanel.SetActive(false);
                ToServer.GetInstance().AskChuShi();
                break;
            //庆功
            case 455:
                doGongDouResult(mStr);
                break;
            //御花园
            //兑花
            case 290:
                doYuHuaYuanResult(mStr);
                break;
            //隔日我的御花园信息
            case 305:
                doMyYHDataResult(mStr);
                break;
            //确认更新妃子信息
            case 294:
                doConfirmYHYFeiziResult(mStr);
                break;
            //确认种子信息
            case 296:
                doConfirmYHYZhongZiResult(mStr);
                break;
            //升级文明请求
            case 144:
                doUpCultureResult(mStr);
                break;
            //请求升级文明失败
            case 145:
                Debug.Log("请求升级文明失败");
                break;
            //联盟副本大臣信息
            case 469:
                doLmfbDaChenInfo(mStr);
                break;
            //封觉
            case 418:
                doFengJueResult(mStr);
                break;
            //开始联盟副本
            case 360:
                doOpenLmfbResult(mStr);
                break;
            case 361:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("联盟财富值不够");
                break;
            //查看玩家信息
            case 408:
                doPlayerInfoResult(mStr);
                break;
            //开战
            case 365:
                doKaiZhanOfLmfbResult(mStr);
                break;
            //瞻仰
            case 367:
                doZhanSunResult(mStr);
                break;
            //反解锁
            case 232:
                doUpHGJianZhuResult(mStr);
                break;
            //升级神仙
            case 153:
                doUpShenXianResult(mStr);
                break;
            //升级神仙请求
            case 154:
                Debug.Log("请求升级神仙失败");
                break;
            //请请安资料
            case 298:
                doFindYanHuiResult(mStr);
                break;
            //请请安资料
            case 301:
                // Code 301 is accepted and deliberately does nothing.
                break;
            case 307:
                doGetPropResult(mStr);
                break;
            //请求请安成功
            case 150:
                doQingAnResult(mStr);
                break;
            //请求请安信息失败
            case 151:
                Debug.Log("请求请安信息失败");
                break;
            //请求累计请安数据成功
            case 313:
                doLeijiInfoResult(mStr);
                break;
            //领取成就
            case 319:
                JsonData back_jd = JsonMapper.ToObject(mStr);
                int type3 = int.Parse((string)back_jd["type"]);
                // Every type except 4 shows the claimed tip. Type 4 shows no tip and instead
                // requests main-task info of type 4.
                if (type3 != 4)
                {
                    UIManager.Instance.ActiveMsgBox();
                    FindObjectOfType<UIMsgTipBox>().SetInfo("领取成功");
                }
                else
                {
                    ToServer.GetInstance().AskMainTaskInfo(4);//背景信息
                }
                // The task data is replaced for all types, and SetTaskSate and SetBtnState both
                // read the new value afterwards.
                UIMainMenu_JinLuanDian.Instance.taskInfo = back_jd["taskInfo"].ToString();
                UIMainMenu_JinLuanDian.Instance.SetTaskSate();
                UIJLD_RenWu.Instance.SetBtnState();
                break;
            //热战活动购买成功
            case 441:
                #region 热战活动礼包购买成功
                JsonData back_RedCo = JsonMapper.ToObject(mStr);
                // curNum is set before ActiveHuodongLiBao so the store page opens with the new
                // purchase count.
                UISC_HuoDongLiBao.Instance.curNum = int.Parse((string)back_RedCo["buyCount"]);
                UIMainMenu_Store.Instance.ActiveHuodongLiBao();
                #endregion
                break;
            //热战飘屏
            case 432:
                JsonData back_RedC = JsonMapper.ToObject(mStr);
                // type picks a label (1 to 5), value is the amount, and ps picks the screen that
                // shows the scrolling text.
                int rat_type = int.Parse((string)back_RedC["type"]);
                int value = int.Parse((string)back_RedC["value"]);
                int ca = int.Parse((string)back_RedC["ps"]);
                string ret = "获得";
                if (rat_type == 1)
                {
                    ret += "功勋";
                }
                else if (rat_type == 2)
                {
                    ret += "商业成长点";
                }
                else if (rat_type == 3)
                {
                    ret += "农业成长点";
                }
                else if (rat_type == 4)
                {
                    ret += "政治成长点";
                }
                else if (rat_type == 5)
                {
                    ret += "军事成长点";
                }
                // value is appended with no separator. For example, type 1 with value 50 yields
                // the prefix, the type-1 label, then 50. A type outside 1 to 5 leaves only the
                // prefix and the number.
                ret = ret + string.Empty + value;
                // Only ps 9 and ps 12 display the text. For any other ps the string is built and
                // dropped.
                if (ca == 9)//教场页面
                    UIMainMenu_JiaoChang.Instance.ShowdanMu(ret);
                else if (ca == 12)//热战
                    UIYXD_LunZhanPanel.Instance.ShowdanMu(ret);
                break;
            case 344:
                // The achievement list is requested again before the award response itself is
                // handled.
                ToServer.GetInstance().AskAchievementInfo();
                doGetAchieveAward(mStr);
                break;
            case 342:
                doAchievementResult(mStr);
                break;
            //请求培养神仙成功
            case 156:
                doPeiYangResult(mStr);
                break;
            //请求速成成功
            case 221:
                doQiuckPYResult(mStr);
                break;
            //请求征收银两成功
            case 147:
                doLevyResult(mStr);
                break;
            //请求征收银两失败
            case 148:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("征收失败");
                break;
            case 321:
                doMainTaskInfoResult(mStr);
                break;
            case 398:
                doSystenMsgResult(mStr);
                break;
            case 400:
                doGetSysMsgItemrResult(mStr);
                break;
            case 160:
                doLevyCountResult(mStr);
                break;
            //皇帝恩泽
            case 158:
                doExtractFeiZiResult(mStr);
                break;
            //刺杀
            case 162:
                doFeiZiTaskResult(mStr);
                break;
            //扩建
            case 164:
                doKuoJianResult(mStr);
                break;
            //妃子奖励 送礼
            case 166:
                doFeiziGainRewardResult(mStr);
                break;
            //王妃寝宫
            case 170:
                // The same handler serves 170 and 172. The first argument, 2 or 1, tells it which
                // of the two it is handling.
                doLengGongResult(2, mStr);
                break;
            //王府寝宫
            case 172:
                doLengGongResult(1, mStr);
                break;
            //皇子婚配
            case 174:
                doHZMarryResult(mStr);
                break;
            //热战解锁关卡
            case 38:
                doLevelUnlockResult(mStr);
                break;
            case 39:
                Debug.Log("请求解锁关卡信息失败");
                break;
            //完成闯关**点击**
            case 41:
                doLevelCompleteResult(mStr);
                break;
            case 42:
                Debug.Log("关卡出错");
                break;
            case 292:
                doUpdateYHYFeiziResult(mStr);
                break;
            //讨伐解锁
            case 176:
            // Codes 176 and 445 fall through to the same unlock handler.
            case 445:
                doTaFaZhanUnlockResult(mStr);
                break;
            //顾命大臣
            case 309:
                doShenJiResult(mStr);
                break;
            //等级压制rengwu
            case 182:
                doZhenZaiResult(mStr);
                break;
            //仪式任务
            case 180:
                doZhuanYunResult(mStr);
                break;
            //寻人资料
            case 184:
                doXunFangResult(mStr);
                break;
            //更新资料体力
            case 186:
                doUpdateTiLi(mStr);
                break;
            //道具更新状态
            case 64:
                doPropResult(mStr);
                break;
            //购买热战queding
            case 443:
                doBuyHdlbResult(mStr);
                break;
            //继续游戏
            case 190:
                doYanXiResult(mStr);
                break;
            //热战信息
            case 192:
                doLunZhanResult(mStr);
                break;
            case 188:
                doShiJieResult(mStr);
                break;
            //变态挑战
            case 194:
                doChuShiResult(mStr);
                break;
            //已抽取次数
            case 196:
                doFindChouQianCount(mStr);
                break;
            //抽签结果
            case 198:
                doChouQianResult(mStr);
                break;
            //巅峰信息
            case 200:
                doJCChuShiInfo(mStr);
                break;
            //挑战成功
            //切磋成功
            case 467:
                // 467 and 202 share one handler. The second argument, 1 or 0, tells it which
                // outcome arrived.
                doJCChuShiResult(mStr, 1);
                break;
            //挑战失败
            case 202:
                doJCChuShiResult(mStr, 0);
                break;
            case 204:
                // 204 and 206 share one handler, told apart by the first argument 1 or 2.
                doJCDuiZhanInfo(1, mStr);
                break;
            case 206:
                doJCDuiZhanInfo(2, mStr);
                break;
            //搜索联盟
            case 210:
                doFindLMResult(mStr);
                break;
            //创建联盟
            case 216:
                doCreateLMResult(mStr);
                break;
            case 212:
                doLmMemberResult(mStr);
                break;
            case 223:
                doAccelerateResult(mStr);
                break;
            case 253:
                doNaGongResult(mStr);
                break;
            case 255:
                doNaGongCountResult(mStr);
                break;
            //创建联盟
            case 217:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("创建失败,联盟名已被用");
                break;
            case 288:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("现有天兵数不足以出战，请先去征战");
                break;
            case 404:
                doZhanBaoResult(mStr);
                break;
            //加入联盟成功
            case 219:
                doJoinLMResult(mStr);
                break;
            case 118:
                JsonData timeJD = JsonMapper.ToObject(mStr);
                // time is a number of seconds, turned into a whole-hours, whole-minutes or seconds
                // wording.
                int time_T = int.Parse((string)timeJD["time"]);
                string str = string.Empty;
                int hours = time_T / 3600;
                // The hours wording is used only from 2 hours (7200 s) up. A time of 5400 s gives
                // hours 1, so it falls to the minutes branch. There remain is 1800 and minutes is
                // 30, and 30 minutes is shown.
                if (hours > 1)
                    str = string.Empty + hours + "小时";
                else
                {
                    int remain = (time_T % 3600);
                    int minutes = remain / 60;
                    // Minutes are shown only when there are at least 2 whole minutes in the
                    // remainder. Below 120 s of remainder the text is the seconds wording.
                    if (minutes > 1)
                    {
                        str = string.Empty + minutes + "分钟";
                    }
                    else
                    {
                        str = "几秒钟";
                    }
                }
                int px = int.Parse((string)timeJD["type"]);
                UIManager.Instance.ActiveMsgBox();
                // Only type 1 shows the computed wait. Any other type shows the member-limit tip
                // and the formatted time is unused.
                if (px == 1)
                    FindObjectOfType<UIMsgTipBox>().SetInfo("等待" + str + "后操作");
                else
                    FindObjectOfType<UIMsgTipBox>().SetInfo("联盟人数已达上限");
                break;
            case 473:
                doChiShiInfoResult(mStr);
                break;
            case 225:
                doRecruitDaChenResult(mStr);
                break;
            case 226:
                // The recruit list is refreshed before the failure tip is shown.
                UIHLY_ZhaoMu.Instance.UpdateDaChenList();
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("招募失败,未达到解锁条件");
                break;
            // 刷新
            case 428:
                doShuaXinResult(mStr);
                break;
            //升级腹绩
            case 228:
                doUpDaChenResult(mStr);
                break;
            //快速翻牌子
            case 230:
                doQuickFanPaiZiResult(mStr);
                break;
            case 238:
                doNaShaResult(mStr);
                break;
            case 234:
                // 234 and 243 share one handler, told apart by the first argument 2 or 1.
                doOneFeiziResult(2, mStr);
                break;
            case 243:
                doOneFeiziResult(1, mStr);
                break;
            //给妃子分配礼官
            case 235:
                // These tips go through UIDetail_FeiWei.Instance.ShowTip rather than the shared
                // message box.
                UIDetail_FeiWei.Instance.ShowTip("无空闲礼官");
                break;
            //妃子正在学习礼仪
            case 236:
                UIDetail_FeiWei.Instance.ShowTip("你正在学习中，请等待");
                break;
            //切磋消息
            case 263:
                // 263 and 264 both go to doSendMsgResult with the raw text.
                doSendMsgResult(mStr);
                break;
            case 264:
                doSendMsgResult(mStr);
                break;
            case 266:
                doMsgResult(mStr);
                break;
            //请求宣召成功
            case 245:
                doXuanXiuResult(mStr);
                break;
            //老司机
            case 247:
                // 247 and 251 both request maid info, with arguments 0 and 1. 251 first hides the
                // fzlbPanel object under UIHG_ChuXiuGong.
                ToServer.GetInstance().AskMaidInfo(0);
                break;
            case 249:
                doMaidResult(mStr);
                break;
            //选秀老司机
            case 251:
                //皇宫UI的按钮
                UIHG_ChuXiuGong.instance.fzlbPanel.gameObject.SetActive(false);
                ToServer.GetInstance().AskMaidInfo(1);
                break;
            //再次宴会灌酒
            case 299:
                // doNoYanHui takes no argument, so nothing from this response is read.
                doNoYanHui();
                break;

            case 258:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("该妃子的宫女数已达上限");
                break;
            //礼官
            case 257:
                doLiGuanResult(mStr);
                break;
            //katazhuding建设
            case 268:
                doConstructResult(mStr);
                break;
            case 269:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("操作失败，今日建设已完成");
                break;
            //卷宗data信息
            case 271:
                doJuanXianResult(mStr);
                break;
            //获得物品
            case 273:
                doExtractItemResult(mStr);
                break;
            //兑換承諾
            case 275:
                doDuiHuanResult(mStr);
                break;
            //提亲请求成功
            case 279:
                doTiQinResult(mStr);
                break;
            case 434:
                doEndTiQinResult(mStr);
                break;
            //亲领导妃子或者公主
            case 280:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("该玩家没有相匹配的成年未婚皇子或公主");
                break;
            //亲领道查看玩家不存在
            case 282:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("该玩家不存在");
                break;
            //亲领道查看妃子或者公主
            case 281:
                JsonData csv_WJ = JsonMapper.ToObject(mStr);
                // hzSex 1 selects the prince wording. Any other value selects the princess
                // wording.
                int hzSex = int.Parse((string)csv_WJ["hzSex"]);
                UIManager.Instance.ActiveMsgBox();
                if (hzSex == 1)
                    FindObjectOfType<UIMsgTipBox>().SetInfo("该皇子已提过亲");
                else
                    FindObjectOfType<UIMsgTipBox>().SetInfo("该公主已提过亲");
                break;
            //联姻请求
            case 277:
                doLianYinInfoResult(mStr);
                break;
            case 284:
                doHeQinResult(mStr);
                break;
            //提亲已有老司机出现或者对方元宝不足
            case 285:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("对方已有对象或对方元宝(道具)不足，无法联姻");
                break;
            //江湖对点用道具
            case 287:
                doJSDuiZhanResult(mStr);
                break;
            case 303:
                doFuYanResult(mStr);
                break;
            //赴宴失败
            case 304:
                doFyFailure(mStr);
                break;
            case 336:
                doLevelInfoResult(mStr);
                break;
            //提亲回调
            case 386:
                // zsPanel is hidden before the minister data is requested again.
                UIHLY_DaChenListPanel.Instance.zsPanel.SetActive(false);
                ToServer.GetInstance().AskDaChenData();
                break;
            //给妃子赏赐
            case 383:
                // The button is hidden and UpdatePeiDian runs before the new data is requested.
                UIHLY_DaChenListPanel.Instance.btn_dian.SetActive(false);
                UIHLY_DaChenListPanel.Instance.UpdatePeiDian();
                ToServer.GetInstance().AskDaChenData();
                JsonData fes = JsonMapper.ToObject(mStr);
                // Gold from this response is stored after the request is sent. The stored gold is
                // then shown in the main gold text and the SetInfo refresh runs.
                GameMain.GetInstance().Me.m_Gold = int.Parse((string)fes["gold"]);
                mainManage.Instance.SetMainInfo(mainManage.Instance.m_GoldText);
                UIMainMenu_HanLinYuan.Instance.SetInfo();
                break;
            case 380:
                JsonData popoString = JsonMapper.ToObject(mStr);
                // popoString is parsed but none of its fields are read. The panel is activated and
                // isMsg set before the data request goes out.
                UIHLY_DaChenListPanel.Instance.ActiveZsForHualingPanel();
                UIHLY_DaChenListPanel.Instance.isMsg = true;
                ToServer.GetInstance().AskDaChenData();
                break;
            case 381:
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("道具不足");
                break;
            case 388:
                doYaoZhanResult(mStr);
                break;
            //升级大臣
            case 214:
                JsonData resultJD = JsonMapper.ToObject(mStr);
                // myChenzi holds a JSON document encoded as a string, so it is cast to string and
                // parsed a second time before UpDateOneDaChenInfo uses it.
                JsonData ncJD = JsonMapper.ToObject((string)resultJD["myChenzi"]);
                UpDateOneDaChenInfo(ncJD);
                // The follow-up AskJCChuShiInfo request is sent after the single record has been
                // updated.
                ToServer.GetInstance().AskJCChuShiInfo();
                break;
            default:
                // Codes with no case are only logged. No UI changes, and draining continues with
                // the next queued message.
                Debug.Log("未知ErrorCode：" + errorCode);
                break;
        }
    }
    void OnApplicationQuit()
    {
        // The message thread is closed when the application quits, so it does not outlive the game
        // loop.
        Net.GetInstance().CloseMsgThread();
    }
    /// <summary>
    /// Shows a tip chosen by errType, which runs from 1 to 6. The box is opened before the check,
    /// so any other errType opens it without setting new text here.
    /// </summary>
    void doFyFailure(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        // errType must be a JSON string of digits. A numeric value or a missing field makes the
        // cast or int.Parse throw.
        int errType = int.Parse((string)jd["errType"]);
        UIManager.Instance.ActiveMsgBox();
        if (errType == 1)
        {
            FindObjectOfType<UIMsgTipBox>().SetInfo("邀请函不足");
        }
        else if (errType == 2)
        {
            FindObjectOfType<UIMsgTipBox>().SetInfo("赴宴次数已用完");
        }
        else if (errType == 3)
        {
            FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
        }
        else if (errType == 4)
        {
            FindObjectOfType<UIMsgTipBox>().SetInfo("银两不足");
        }
        else if (errType == 5)
        {
            FindObjectOfType<UIMsgTipBox>().SetInfo("该玩家举办的宴会已结束");
        }
        else if (errType == 6)
        {
            FindObjectOfType<UIMsgTipBox>().SetInfo("没有宴会可赴宴");
        }
    }

    void doZhenBaoResult(string str)
    {
        // isClick is restored first so guarded buttons respond again, even though the steps below
        // still have to parse the payload.
        UIManager.Instance.isClick = true;
        JsonData jd_mannage = JsonMapper.ToObject(str);
        // zbInfo is passed on as text for doZhenBaoInfo to parse, the same route used by code 333.
        // ActiveZhenBaoGe is only called after that data has been applied.
        doZhenBaoInfo(jd_mannage["zbInfo"].ToString());
        mainManage.Instance.ActiveZhenBaoGe();
    }
}
