using System;
using System.Collections.Generic;
using UnityEngine;
public class ToServer
{
    /// <summary>
    /// The one shared object. It stays null until the first GetInstance call and is never
    /// reassigned afterwards.
    /// </summary>
    private static ToServer Instance;
    /// <summary>
    /// Private, so GetInstance is the only way to get an object. It sets the default host that
    /// every URL builder below reads through ServerHost.
    /// </summary>
    private ToServer()
    {
        ServerHost = "hd.game-server.example:8080";
    }
    /// <summary>
    /// Lazy creation: the first call constructs and stores the object, and later calls return that
    /// stored object. A ServerHost change made through one caller is therefore seen by all others.
    /// </summary>
    public static ToServer GetInstance()
    {
        if (Instance == null)
        {
            Instance = new ToServer();
            return Instance;
        }
        return Instance;
    }
    public string ServerHost;

    /// <summary>
    /// Used only to mask the token before Debug.Log output. It rebuilds the "&amp;token=" fragment
    /// from the token GameMain holds now, so masking works only if the token has not changed since
    /// the URL was built. string.Replace swaps every matching occurrence and returns the URL
    /// unchanged when there is no match.
    /// </summary>
    private string HideToken(string url)
    {
        return url.Replace("&token=" + GameMain.GetInstance().m_Token, "&token=***");
    }

    /// <summary>
    /// Asks the login.
    /// </summary>
    public void AskLogin(string Account, string PassWord)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/LoginRelated.do?ErrorCode=" + 1 + "&account="
        + WWW.EscapeURL(Account) + "&password=" + WWW.EscapeURL(PassWord);
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// Asks the version.
    /// </summary>
    public void AskVersion()
    {
        // Reads no GameMain state, so unlike the session requests it can be built before any
        // account or token exists.
        string mURL = "http://" + ServerHost + "/HuangDi/LoginRelated.do?ErrorCode=" + 401;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// Asks the login.
    /// </summary>
    public void AskLoginToSdk(string Uid, string Sid, int platform)
    {
        // The SDK account is derived by joining the uid and the platform number: Uid "u42" with
        // platform 7 gives "u42_7". Neither that account nor Sid goes through EscapeURL, so both
        // are inserted verbatim and must already be URL-safe.
        string account =  Uid + "_" + platform;
        string mURL = "http://" + ServerHost + "/HuangDi/LoginRelated.do?ErrorCode=" + 394 + "&account=" + account
        + "&sID=" + Sid;
        UIManager.Instance.NetAsk(mURL);
    }



    /// <summary>
    /// 注册帐号
    /// </summary>
    public void AskRegister(string Account, string PassWord)
    {
        // Same shape as AskLogin: both fields are escaped and no token is sent; only the ErrorCode
        // value differs.
        string mURL = "http://" + ServerHost + "/HuangDi/LoginRelated.do?ErrorCode=" + 4 + "&account="
            + WWW.EscapeURL(Account) + "&password=" + WWW.EscapeURL(PassWord);
        UIManager.Instance.NetAsk(mURL);
    }

    #region  贡斗界面
    /// <summary>
    /// 消息-质押
    /// </summary>
    public void AskMoBai(int type)
    {
        // The session pattern used from here on: the account is escaped, the token is appended as
        // stored, then the operation's parameters follow. With type 2 the URL ends
        // "...ErrorCode=355&account=<escaped>&token=<token>&type=2".
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 355 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }

    //查看界面
    public void AskJcTiaoZhan(int type, string name)//查找
    {
        // The player name is escaped because it is free text; type is an int and needs no
        // escaping.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 470 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +"&type="+type+ "&playerName=" + WWW.EscapeURL(name);
        UIManager.Instance.NetAsk(mURL);
    } 
    /// <summary>
    /// 国斗-正在进行中的挑战
    /// </summary>
    public void AskCurYaoZhanInfo(int jsID)
    {
        // jsID is the only extra parameter; it is also the key used by AskYZZhanbao.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 387 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&jsID=" + jsID;
        UIManager.Instance.NetAsk(mURL);
    } 
    
    /// <summary>
    /// Sends dcId under the key dachenID. info is appended without EscapeURL, so the caller must
    /// pass text that is already URL-safe; a raw "&amp;" in it would begin a new parameter.
    /// </summary>
    public void AskConfirmPeiDian(int dcId, string info)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 385 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId + "&info=" + info;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 转生
    /// </summary>
    public void AskZhuanSheng(int dcId)
    {
        // The dcId argument travels under the key dachenID, the same key used by AskBuyZiZhi and
        // the later dachenID requests.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 379 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 购买资质
    /// </summary>
    public void AskBuyZiZhi(int dcId)
    {
        // Built the same way as AskZhuanSheng, with only the ErrorCode value different.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 382 + "&account="
         + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId;
        UIManager.Instance.NetAsk(mURL);
    }

    #endregion





    #region 连盟
    /// <summary>
    /// Name is escaped; sex is sent as its integer value, with no range check on this side.
    /// </summary>
    public void AskCreatePlayer(string name,int sex)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 108+ "&account=" +
            WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&name=" + WWW.EscapeURL(name)
            + "&sex=" + sex;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 确认招揽
    /// </summary>
    public void AskZhaoJianShiJie(string name,int dcID)
    {
        // The name parameter is sent under the key playerName and escaped; dcID is appended as a
        // number.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 351+ "&account=" +
            WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&playerName=" + WWW.EscapeURL(name)+"&dcID="+dcID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 连盟-弑杀黄子
    /// </summary>
    public void AskQuMing(string name,int hzID)
    {
        // The name and id are sent under the keys hzName and hzID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 353 + "&account=" +
            WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&hzName=" + WWW.EscapeURL(name) + "&hzID=" + hzID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// Mirrors AskQuMing but uses the keys fzName and fzID and its own ErrorCode value.
    /// </summary>
    public void AskQuMingForFeizi(string name, int fzID)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 370 + "&account=" +
            WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&fzName=" + WWW.EscapeURL(name) + "&fzID=" + fzID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 连盟-飞子-切换头像
    /// </summary>
    public void AskUpdateFeiziHead(int fzID,string iconName,string state)
    {
        // iconName is escaped as headName, while state is appended raw as headName_state, so state
        // must be URL-safe already. Key order in the query differs from the parameter order but
        // follows the same name mapping.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 373 + "&account=" 
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&headName=" + WWW.EscapeURL(iconName) + "&fzID=" + fzID + "&headName_state="+ state;
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskModifyLmInfo(string context,int type)
    {
        // context is free text and escaped; type is appended as a number after it.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 358 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&context=" + WWW.EscapeURL(context) + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    } 
    /// <summary>
    /// 连盟-招揽申请
    /// </summary>
    public void AskLmShenQingInfo()
    {
        // Carries only the account and token, with no operation-specific parameters.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 458 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 连盟-处理招揽申请
    /// </summary>
    public void AskDoLmShenQingInfo(string playerName,int type)
    {
        // The playerName is escaped; type is the integer decision value sent alongside it.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 460 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +"&playerName="+ WWW.EscapeURL(playerName)+ "&type="+type;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 连盟-处理州官
    /// </summary>
    public void AskUpdateLmPositionInfo(string playerName,int ps)
    {
        // ps is sent under the key position, not ps.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 462 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&playerName=" + WWW.EscapeURL(playerName) + "&position=" + ps;
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskLmfbDcInfo(int fbID)
    {
        // fbID is the only extra value.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 468 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&fbID=" + fbID;
        UIManager.Instance.NetAsk(mURL);
    }
    #endregion




    
    


    
    
    
    

    #region 奇宝
    /// <summary>
    /// 通知-请求奇宝
    /// </summary>
    public void AskSysMsg()
    {
        // No extra parameters; the server is identified by ErrorCode alone.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 397 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 奇宝-请求珍宝信息
    /// </summary>
    public void AskZhenBaoInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 438 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 获取奇宝
    /// </summary>
    public void AskGetSysMsgItem(int id)
    {
        // The id is sent under the plain key id.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 399 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&id=" + id;
        UIManager.Instance.NetAsk(mURL);
    }

    #endregion
    #region 退出连盟
    public void AskExitLM()
    {
        // Only the account and token are sent; which group to leave is not part of the request.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 345 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    #endregion

    #region 改变宣言

    public void AskChangeXuanYan(string xy)
    {
        // The xy text is escaped and sent as xuanyan, the same key AskCreateLM uses.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 339 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&xuanyan=" + WWW.EscapeURL(xy);
        UIManager.Instance.NetAsk(mURL);
    }
    #endregion
    /// <summary>
    ///节点-大陆-提升世界 
    /// </summary>
    public void AskChangeShiJie(int type,int id)
    {
        // id is sent under the key dachenID; type precedes it in the query.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 337 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type+ "&dachenID="+ id;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// The URL order is type, maidType, fzId, not the signature order type, fzId, maidType. Keys,
    /// not positions, carry the meaning, so the two orders must not be confused when editing.
    /// </summary>
    public void AskDealGongDouEvent(int type, int fzId,int maidType)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 454 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type + "&maidType=" + maidType + "&fzId=" + fzId;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 节点-大陆-八面之材
    /// </summary>
    public void AskBaMianShiJie(int id)
    {
        // id is sent as dachenID, matching AskChangeShiJie's key.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 423 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + id;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 节点-大陆-尚辞
    /// </summary>
    public void AskShangCiShiJie(int id,int propID)
    {
        // Adds propID after dachenID; both are plain integers.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 425 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + id+"&propID="+propID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 神迹界面数据
    /// </summary>
    public void AskShenJiInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 308 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    #region 成就系统

    /// <summary>
    /// 请求成就信息
    /// </summary>
    public void AskAchievementInfo()
    {
        // No parameters beyond account and token.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 341 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 领取成就奖励
    /// </summary>
    public void AskGetAchievementAward(string id)
    {
        // The id is a string here, so it is escaped before being sent as cjId.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 343 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&cjId=" + WWW.EscapeURL(id);
        UIManager.Instance.NetAsk(mURL);
    }


    #endregion


    #region 提示

    /// <summary>
    /// Turns the bool into a number and clears the click flag after sending.
    /// </summary>
    public void AskUnLockInfo(int click,string position,bool isNext)
    {

        // test is derived from isNext: true leaves 0, false sets 1. So isNext false with click 3
        // and position "p" sends "&position=p&click=3&test=1".
        int test = 0;
        if (isNext == false)
        {
            test = 1;
        }
        // position is a string appended without escaping, so it must already be URL-safe.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 259 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
        + "&position=" + position + "&click=" + click.ToString() + "&test=" + test;
        UIManager.Instance.NetAsk(mURL);
        // The click flag is cleared only after NetAsk has been called, so NetAsk sees the flag's
        // previous value. The isLock methods below set the same flag before sending.
        UIManager.Instance.isClick = false;
    }

    #endregion

    /// <summary>
    /// No extra parameters.
    /// </summary>
    public void AskYuHuaYuanInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 289 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 鱼池园-飞子-获取宠幸飞子信息
    /// </summary>
    public void AskYHYFeiZiInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 291 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskConfirmFzInfo(string fzInfo)
    {
        // fzInfo goes in unescaped; the caller is responsible for its encoding.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 293 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+ "&fzInfo="+fzInfo;
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskConfirmZzInfo(string ZzInfo,int consumeMoney,int consumeGold)
    {
        // ZzInfo is unescaped. The two amounts are sent under the keys cosumeMoney and cosumeGold,
        // exactly as spelled here, so renaming them changes what the server receives.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 295 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&zzInfo=" + ZzInfo + "&cosumeMoney="+consumeMoney+"&cosumeGold="+consumeGold;
        UIManager.Instance.NetAsk(mURL);
    }
    #region 首页

    public void AskNationalPower(int isneed)
    {
        // isneed is passed straight through as an integer flag.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 119 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&isneed=" + isneed;
        UIManager.Instance.NetAsk(mURL);
    }

    #endregion

    #region 道具

    public void AskGetProp(int ps,string propInfo)
    {
        // propInfo is unescaped; ps is sent under the key position.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 306 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+ "&propInfo="+propInfo+"&position="+ps;
        UIManager.Instance.NetAsk(mURL);

    }

    #endregion

    #region 买买买

    public void AskBuyInfo(int type)
    {
        // type is appended as a plain integer.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 349 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+"&type="+type;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 复制购买
    /// </summary>
    public void AskBuyGoods(int orderID)
    {
        // Unlike most session requests, this URL carries no token, only the account and orderID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 324 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&orderID=" + orderID;
        UIManager.Instance.NetAsk(mURL);
    }

    public void AskHdlbInfo()
    {
        // No extra parameters.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 440 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    public void AskBuyHuoDongLiBao(int orderID)
    {
        // Like AskBuyGoods, it sends no token, only the account and orderID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 442 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&orderID=" + orderID;
        UIManager.Instance.NetAsk(mURL);
    }

    #endregion

    #region 签到

    /// <summary>
    /// 签到尽心请求
    /// </summary>
    public void AskQianDaoInfo(int type)
    {
        // type is appended as a number.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 328 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+ "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskQianDao()
    {
        // Account and token only.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 330 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskQianDaoAward(int type,int num)
    {
        // type and num are both appended as integers.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 332 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type + "&num=" + num;
        UIManager.Instance.NetAsk(mURL);
    }

    #endregion

    #region 排行榜PK
    /// <summary>
    /// 排行榜-妃子详情界面按钮-查看玩家
    /// </summary>
    public void AskPlayerInfo(string name)
    {
        // The name is escaped and sent under the key name.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 407 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&name=" + WWW.EscapeURL(name);
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskRemove(int type, string name)
    {
        // The escaped name is sent first, then type.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 415 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&name=" + WWW.EscapeURL(name) + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 排行榜-皇帝详情界面按钮-查看裴监
    /// </summary>
    public void AskPlayerPB(string name)
    {
        // Same parameter shape as AskPlayerInfo, with a different ErrorCode.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 409 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&name=" + WWW.EscapeURL(name);
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 排行榜-妃子-封撤按钮
    /// </summary>
    public void AskFengJue(int type,int id)
    {
        // id is placed before type in the query, although the signature lists type first.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 417 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&id=" + id + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 查看国战玩家信息
    /// </summary>
    public void AskPlayerJB(string name)
    {
        // Same shape as AskPlayerInfo and AskPlayerPB, with its own ErrorCode.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 411 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&name=" + WWW.EscapeURL(name);
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 查看罢免列表
    /// </summary>
    public void AskMyPingBiData()
    {
        // Account and token only.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 413 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    #endregion

    #region 主线任务领取
    public void AskGetGameInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 312 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        // This is the one HuangDi request here that bypasses UIManager and hands the URL to Net's
        // message thread via EnSendQue. UIManager.NetAsk is therefore not involved for this call.
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
    }
    #endregion

    #region 任务奖励
    /// <summary>
    /// 领取小任务奖励
    /// </summary>
    public void AskGetTaskWard(int taskID,int objID)
    {
        // taskID and objID are sent under the lower-camel keys taskId and objId.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 318 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+ "&taskId="+ taskID + "&objId="+ objID;
        UIManager.Instance.NetAsk(mURL);
    }
    #endregion

    #region 皇宴

    /// <summary>
    /// 领取别人给我办的皇宴奖励
    /// </summary>
    public void AskMyYHData()
    {
        // Account and token only.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 304 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 皇帝-给皇后办皇宴
    /// </summary>
    public void AskYanHuiInfo(int playerId)
    {
        // playerId is sent as playerID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 297 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&playerID=" + playerId;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    ///皇宴面板-自己办 , 别人办
    /// </summary>
    public void AskFuYan(int playerId, int type)
    {
        // playerID and type are both integers; the line break inside the expression is only
        // layout.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 302 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&playerID=" + playerId + "&type="
            + type;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 出版皇宴
    /// </summary>
    public void AskJuBanYanHui(int feiziId, int type)
    {
        // feiziId is sent under the key fzID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 300 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&fzID=" + feiziId + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    } 
    #endregion

    /// <summary>
    /// 道具显示协议
    /// </summary>
    public void AskProp(int isneed)
    {

        // Uses the Operation.do servlet instead of PlayerInfoServlet.do; the remaining structure
        // is unchanged.
        string mURL = "http://" + ServerHost + "/HuangDi/Operation.do?ErrorCode=" + 63 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+"&isneed="+ isneed;
        UIManager.Instance.NetAsk(mURL);
    }


    public void AskRecharge(string orderID)
    {

        // orderID is a string but is appended without escaping, so it must contain only URL-safe
        // characters.
        string mURL = "http://" + ServerHost + "/HuangDi/Operation.do?ErrorCode=" + 57 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&orderID=" + orderID;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 道具合成请求
    /// </summary>
    public void AskSysthesisProp(int taggetID)
    {
        // The key is taggetID, spelled as in the parameter name.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 239 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+ "&taggetID=" + taggetID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 兑换请求
    /// </summary>
    public void AskDuiHuan(int position,int id)
    {
        // The id argument is sent as itemID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 274 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&position=" 
            +position + "&itemID="+id;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 提亲-确认连姻
    /// </summary>
    public void AskConfirmLianYin(int myHzID,string playerName,int playerHzID,int type)
    {
        // The only text field, playerName, is escaped; the three ids and type are numbers.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 283 + "&account="
             + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&myHzID=" + myHzID + "&playerName="
             + WWW.EscapeURL(playerName) + "&playerHzID=" + playerHzID + "&type="+type;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// Same fields as AskConfirmLianYin minus type, with a different ErrorCode.
    /// </summary>
    public void AskRefuseLianYin(int myHzID, string playerName, int playerHzID)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 376 + "&account="
             + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&myHzID=" + myHzID + "&playerName="
             + WWW.EscapeURL(playerName) + "&playerHzID=" + playerHzID;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 提取道具请求
    /// </summary>
    public void AskExtractItem(int position)
    {
        // position is the only operation value.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 272 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&position=" + position;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 出将任命
    /// </summary>
    public void AskJiangShiDuiZhan(int dcID, int jsID)
    {
        // dcID and jsID are plain integers.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 286 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dcID=" + dcID+ "&jsID="+jsID;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 协议608恢复
    /// </summary>
    public void AskRecoverDC(int dcID, int ps,int type)
    {
        // ps keeps the short key ps here, unlike methods that rename it to position.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 405 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dcID=" + dcID + "&ps="+ps+"&type="+type;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    ///列查看,请求国战战报
    /// </summary>
    public void AskYZZhanbao(int jsID)
    {
        // jsID is the same key AskCurYaoZhanInfo sends.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 403 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&jsID=" + jsID;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 在7303协议，看万事屋其他妃子信息
    /// </summary>
    public void AskFeiziData(int ps)
    {
        // ps is sent under the key ps.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 128 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&ps=" + ps;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 请求排行榜
    /// </summary>
    public void AskPaihangbangData(int ps)
    {
        // ps is sent under the key position.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 347 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&position=" + ps;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 临幸皇子
    /// </summary>
    public void AskHuangziData(int type,bool isLock)
    {
        // The click flag is set before the request is built and sent, so it already holds isLock
        // when NetAsk runs. AskHuangziPeiYang and AskHuangziMarryInfo follow the same order.
        UIManager.Instance.isClick = isLock;
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 131 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 主线任务信息
    /// </summary>
    public void AskMainTaskInfo(int type)
    {
        // type is appended as a number.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 320 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskLianMengDetailInfo(int lmID)
    {
        // lmID is the same key that AskFindLMInfo and AskJoinLMInfo send.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 456 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&lmID=" + lmID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 连盟-改名
    /// </summary>
    public void AskModifyName(string name)
    {
        // The new name is escaped before being sent under the key name.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 73 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&name=" + WWW.EscapeURL(name);
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 请求出仕界面信息
    /// </summary>
    public void AskJCChuShiInfo()
    {
        // Account and token only.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 199 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 天下大陆-出仕
    /// </summary>
    /// <param name="dcId">大臣或者将领编号</param>
    public void AskJCChuShi(int dcId)
    {
        // Calling dcId.ToString() produces the same text that implicit concatenation would, so
        // this URL matches the dachenID requests that skip the call.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 201 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId.ToString();
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskUpdateJCDaChen(int type)
    {
        // type is the only extra parameter.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 466 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +"&type="+type;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 天下大陆-招募
    /// </summary>
    /// <param name="dcId">大臣或者将领编号</param>
    public void AskRecruitDC(int dcId)
    {
        // Same shape as AskJCChuShi, with a different ErrorCode.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 224 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId.ToString();
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 天下大陆-升级 
    /// </summary>
    public void AskUpDC(int dcId)
    {
        // Same shape again, with its own ErrorCode.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 227 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    public void AskUpDcSkill(int dcId,int skillType,int operaType)
    {
        // operaType is sent under the key operType and appears before skillType in the query.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 452 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+"&dcID="+dcId+"&operType="
           + operaType+ "&skillType="+skillType;
        UIManager.Instance.NetAsk(mURL);

    }

    /// <summary>
    /// 土伯-立即刷新 刷新生命值 消除统帅衰弱状态
    /// </summary>
    public void AskTuBoDC(int dcId, int type)
    {
        // type follows dachenID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 389 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId.ToString() + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 购买临时书信
    /// </summary>
    public void AskBuyLinShiShuXin(int dcId,int itemID)
    {
        // itemID is sent under the generic key id.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 429 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dcID=" + dcId.ToString()+"&id="
           + itemID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 天下大陆-洗点
    /// </summary>
    /// <param name="dcId">大臣或者将领编号</param>
    public void AskXiDianDC(int dcId)
    {
        // Same shape as AskRecruitDC.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 392 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 天下大陆-抽奖
    /// </summary>
    /// <param name="dcId">大臣或者将领编号</param>
    public void AskChouJiang(int dcId, int type,int value,int ps)
    {
        // ps is sent under the key position; value and type are plain integers.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 431 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dachenID=" + dcId + "&type=" + type
            +"&value="+value+ "&position="+ps;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 完成出仕
    /// </summary>
    public void AskFinishChuShi()
    {
        // Account and token only.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 213 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token ;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 提亲- 请求提亲信息
    /// </summary>
    public void AskFindTiQinInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 276 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 提亲-请求联姻
    /// </summary>
    public void AskTiQin(int hzID,int playerID,int itemID)
    {
        // hzID, playerID and itemID are all integers and are appended unescaped.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 278 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&hzID=" + hzID
        + "&playerID=" + playerID + "&itemID=" + itemID;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 提亲-查看当前联姻
    /// </summary>
    public void AskXiangQinInfo(int hzID)
    {
        // Sends only hzID; AskUpdateXiangQinInfo builds an identical URL apart from the ErrorCode
        // value (436 here, 435 there).
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 436 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&hzID=" + hzID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 刷新联姻信息
    /// </summary>
    public void AskUpdateXiangQinInfo(int hzID)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 435 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&hzID=" + hzID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 终止连姻
    /// </summary>
    public void AskEndTiQin(int hzID)
    {
        // Uses the same hzID key as the two lookups above.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 433 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&hzID=" + hzID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 提亲-查看黄子状态
    /// </summary>
    public void AskFindLiGuanInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 256 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 天下大陆-抽奖人信息
    /// </summary>
    public void AskJCChouRenInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 205 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 天下大陆-府守
    /// </summary>
    public void AskJCFangShouInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 203 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 请求皇子培养数据
    /// </summary>
    /// <param name="huangziID">选中皇子编号</param>
    /// <param name="type">获取详情或培养协议</param>
    /// <param name="isLock">是否加锁</param>
    public void AskHuangziPeiYang(int huangziID, int type,bool isLock)
    {
        // Sets the click flag before building the URL, in the same order as AskHuangziData.
        UIManager.Instance.isClick = isLock;
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 155 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&huangziId="
            + huangziID + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 飞子-纳殇
    /// </summary>
    public void AskFeiziNaSha(int feiziID, int type)
    {
        // The type argument is sent under the key nsNum, not type.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 237 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
           + "&feiziID=" + feiziID + "&nsNum=" + type;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 请求妃子学习数据
    /// </summary>
    public void AskFeiZiStudy(int feiziID)
    {
        // feiziID is the only extra value.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 233 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
            + "&feiziID=" + feiziID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 妃子-进阶
    /// </summary>
    public void AskFeiZiToUp(int feiziID)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 242 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+"&feiziID="+feiziID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 国宴-选秀
    /// </summary>
    public void AskXuanXiu()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 244 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token ;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 请求选秀列表信息
    /// </summary>
    public void AskMaidInfo(int need)
    {
        // The need flag is sent under the key need.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 248 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&need=" + need;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 请求选秀列表信息
    /// </summary>
    public void AskSiFeng(int feiziID , int maidID)
    {
        // feiziID and maidID are both plain integers.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 250 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
         + "&feiziID=" + feiziID + "&maidID=" + maidID;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 请求内厅纳贡次数
    /// </summary>
    public void AskNaGongCount()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 254 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 皇帝请求选秀详情
    /// </summary>
    public void AskNaGong(int position,string info)
    {
        // info is unescaped and placed before position, so it must already be URL-safe.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 252 + "&account="
              + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+"&info="+info+"&position="+position;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 返回记忆
    /// </summary>
    public void ReturnMyChoose(int id)
    {
        // The id argument is sent under the key maidID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 246 + "&account="
              + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+"&maidID="+id;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 封邑-加速培养黄子 
    /// </summary>
    public void AskQuickPeiYangHuangZi()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 220 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 临幸皇子-提升成功率的按钮
    /// </summary>
    public void AskUpTB()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 368 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 请求返回妾子信息
    /// </summary>
    public void AskFanPaiZi()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 229 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 请求府衙大臣信息
    /// </summary>
    public void AskDaChenData()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 134 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 请求打开连盟福宝
    /// </summary>
    public void AskFindOpenLmfbInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 362 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 开战连盟夫本-可攻击连盟列表
    /// </summary>
    public void AskFindLmfbKzInfo(int target)
    {
        // target is the only operation value; AskKaiZhanLmfb and AskOpenLmfb reuse this key.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 366 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&target=" + target;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 开战连盟副本
    /// </summary>
    public void AskKaiZhanLmfb(int dcID,int target)
    {
        // dcID and target are both integers.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 364 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&dcID=" + dcID +"&target="+target;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 打开连盟福宝
    /// </summary>
    public void AskOpenLmfb(int type,int target)
    {
        // type and target are both integers.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 359 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type + "&target=" + target;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 皇宫抽签-更新抽牌次数
    /// </summary>
    public void AskUpdateZouZhangCount()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 137 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 皇宫抽签-抽牌
    /// </summary>
    public void AskExtractZouZhang()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 140 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 内厅-寝安-换皇子
    /// </summary>
    public void AskQinAnHuangzi()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 149 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 选择妃子
    /// </summary>
    public void AskChooseFeiZi(int position)
    {
        // position is converted with ToString, which gives the same text as implicit
        // concatenation.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 157 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&position=" + position.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 妃子选人贡斗
    /// </summary>
    public void AskChooseFeiZiTask(int position,int feiziID)
    {
        // position comes before feiziID in the query.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 161 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&position=" + position.ToString() +
            "&feiziID="+feiziID.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 添加冷宫
    /// </summary>
    public void AskAddLengGong(int feiziID)
    {
        // AskLeaveLengGong sends an identical parameter set; only the ErrorCode value tells the
        // two apart.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 171 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +
             "&feiziID=" + feiziID.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 解除冷宫
    /// </summary>
    public void AskLeaveLengGong(int feiziID)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 169 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +
             "&feiziID=" + feiziID.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 完成供斗任务
    /// </summary>
    public void AskFeiZiGainReward(int feiziID, int taskId,int position)
    {
        // The keys are feiziId and taskId, with position between them. AskAcceptFeiZiTask builds
        // the same query with a different ErrorCode.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 165 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +
         "&feiziId=" + feiziID.ToString()+ "&position=" + position.ToString() + "&taskId=" + taskId.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 接受供斗任务
    /// </summary>
    public void AskAcceptFeiZiTask(int feiziID, int taskId, int position)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 167 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +
         "&feiziId=" + feiziID.ToString() + "&position=" + position.ToString() + "&taskId=" + taskId.ToString();
        UIManager.Instance.NetAsk(mURL);
    }


    /// <summary>
    /// 扩建
    /// </summary>
    public void AskKuoJian(int position, int gold)
    {
        // gold is sent as a number chosen by the caller; nothing here checks it.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 163 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +
            "&position=" + position.ToString() + "&gold=" + gold.ToString();
       UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 勤政按钮请求
    /// </summary>
    public void AskAccelerate(int position, int objID)
    {
        // objID is appended without ToString, which yields the same text as position's explicit
        // call.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 222 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +
             "&position=" + position.ToString() + "&objID=" + objID;
       UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 进入临幸皇子详情
    /// </summary>
    public void AskHuangziMarryInfo(int type,bool isLock)
    {
        // Sets the click flag before sending, like the other isLock methods.
        UIManager.Instance.isClick = isLock;

        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 173 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 创建连盟
    /// </summary>
    public void AskCreateLM(string name,string xuanyan)
    {
        // Both the name and the xuanyan text are escaped, since both are free text.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 215 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&name=" + WWW.EscapeURL(name) +
       "&xuanyan="+ WWW.EscapeURL(xuanyan);
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 搜索连盟
    /// </summary>
    public void AskFindLMInfo(int lmId)
    {
        // AskJoinLMInfo sends the same lmID key with a different ErrorCode.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 209 + "&account="
      + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&lmID=" + lmId.ToString();
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 加入连盟
    /// </summary>
    public void AskJoinLMInfo(int lmId)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 218 + "&account="
      + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&lmID=" + lmId.ToString();
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 查找连盟成员信息
    /// </summary>
    public void AskFindLMMemberInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 211 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token ;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 返回文化等级
    /// </summary>
    public void AskFindCultureInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 464 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 连盟-建筑开启
    /// </summary>
    public void AskLMConstruct(int type)
    {
        // type is converted with ToString before concatenation.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 267 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type.ToString();
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 连盟-分舵捐献
    /// </summary>
    public void AskLMJuanXian(int id,int type)
    {
        // id is sent under the key qijiID.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 270 + "&account="
       + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&qijiID=" + id + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 提亲-刷新按钮
    /// </summary>
    public void AskShuaXin(int  ps)
    {
        // ps is sent under the key position.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 427 + "&account="
      + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&position=" + ps;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 接受请安
    /// </summary>
    public void AskAcceptQingAn(int itemID)
    {
        // itemID is the only extra value.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 322 + "&account="
      + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+ "&itemID="+ itemID;
       UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 国宴/皇宫-征召详情界面
    /// </summary>
    public void AskLevyCount()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 159 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    public void AskTiLi()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 185 + "&account="
          + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 国宴/皇宫-征召
    /// </summary>
    public void AskLevy(int type)
    {
        // type is sent via ToString.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 146 + "&account="
           + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+"&type="+ type.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 府衙-更新粮草/金钱库
    /// </summary>
    public void AskUpGuoKu(int gkType, int type)
    {
        // The names are swapped relative to the keys: gkType is sent as type and type is sent as
        // method. For example, gkType 1 with type 2 sends "&type=1&method=2".
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 125 + "&account="
         + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type="+ gkType+"&method=" + type;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 府衙-请求副衙文化信息
    /// </summary>
    public void AskUpCulture(int cultureID)
    {
        // cultureID is the only extra parameter.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 143 + "&account="
          + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&cultureID=" + cultureID.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 中央宫-皇宫建scb筑
    /// </summary>
    public void AskUpHGJianZhu(int jzID)
    {
        // jzID is the only extra parameter.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 231 + "&account="
         + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&jzID=" + jzID.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 府衙-升级神像
    /// </summary>
    public void AskUpShenXian(int shenxianID)
    {
        // shenxianID is the only extra parameter.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 152 + "&account="
         + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&shenxianID=" + shenxianID.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 首先请求聊天频道信息
    /// </summary>
    public void AskFindMsg(int channelID)
    {
        // This request carries no token, only the account and channelID under the key type.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 265 + "&account="
         + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&type=" + channelID.ToString();
        UIManager.Instance.NetAsk(mURL);

        // Logs the raw URL without HideToken; this URL contains no token fragment to mask.
        Debug.Log(mURL);
    }
    /// <summary>
    /// 发送聊天消息
    /// </summary>
    public void AskSendMsg(int channelID,string content)
    {
        // Like AskFindMsg, it sends no token; the message text is escaped as msg so spaces or "&"
        // in chat cannot split the query.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 262 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&type=" + channelID.ToString() +"&msg="
            +WWW.EscapeURL(content);
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 使用道具的请求-大陆地图
    /// </summary>
    public void AskUseProp(int useNum, int propID, int objectId,int position)
    {
        // Uses Operation.do. useNum is sent as propNum, and position is appended last.
        string mURL = "http://" + ServerHost + "/HuangDi/Operation.do?ErrorCode=" + 61 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&propID="
            + propID.ToString() + "&objectId=" + objectId.ToString() + "&propNum=" + useNum.ToString()+"&position="+position;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 结束解封
    /// </summary>
    public void AskEndZJ()
    {
        // Account and token only.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 419 + "&account="
      + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token ;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 请求出仕界面妃子数据
    /// </summary>
    public void AskFindChuShiInfo()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 472 + "&account="
     + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 一键领取出仕收益
    /// </summary>
    public void AskExtractShiJie()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 187 + "&account="
      + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    ///狎戏
    /// </summary>
    public void AskYanxi(int myCZid, string qizhu, int enemyID)
    {
        // qizhu is escaped, and enemyID is sent under the short key enemy.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 189 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +
             "&myCZid=" + myCZid.ToString() + "&qizhu=" + WWW.EscapeURL(qizhu) + "&enemy=" + enemyID;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 论战
    /// </summary>
    public void AskLunZhan(int myCZid, string qizhu, int enemyID ,int ps)
    {
        // Same as AskYanxi plus ps, with its own ErrorCode.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 191 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +
             "&myCZid=" + myCZid.ToString() + "&qizhu=" + WWW.EscapeURL(qizhu) + "&enemy=" + enemyID + "&ps=" + ps;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 请求剩余出使次数
    /// </summary>
    public void AskChuShi() {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 193 + "&account="
            + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 出使奖励
    /// </summary>
    public void AskChuShiAward()
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 421 + "&account="
         + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// AskChouQian below sends the same type key with a different ErrorCode.
    /// </summary>
    public void AskChouQianCount(int type)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 195 + "&account="
         + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token+"&type="+type;
        UIManager.Instance.NetAsk(mURL);
    }
    public void AskChouQian(int type)
    {
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 197 + "&account="
         + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }

	/// <summary>
	/// 选择卡包
	/// </summary>
    public void AskSelectCardBag(int mType)
    {
		// Targets a different servlet root from the HuangDi requests and goes through Net's
		// EnSendQue rather than NetAsk. It still carries the account and token, and mType is sent
		// as CardType.
		string mURL = "http://" + ServerHost + "/BasketballBigBang/LoginRelated.do?ErrorCode=" + 22 + "&account="
        + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
		+"&CardType="+mType;
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
    }
    /// <summary>
    /// 请求 兑换球员
    /// </summary>
    public void AskActiveCardInfo()
    {
        // Same root and dispatch route as AskSelectCardBag, under PlayerInfoServlet.do.
        string mURL = "http://" + ServerHost + "/BasketballBigBang/PlayerInfoServlet.do?ErrorCode=" + 50 + "&account=" + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
    }
    /// <summary>
    /// 查询玩家拥有卡牌信息
    /// </summary>
    public void AskBagCardInfo()
    {
        // Account and token only, on the second root.
        string mURL = "http://" + ServerHost + "/BasketballBigBang/PlayerInfoServlet.do?ErrorCode=" + 47 + "&account=" + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
    }
    /// <summary>
    /// 修改卡牌保护状态
    /// </summary>
    public void AskChanggeCardProtectState(int mID, int mTag)
    {
        // mID is sent as CardID and mTag as ProtectSign, both as raw integers.
        string mURL = "http://" + ServerHost + "/BasketballBigBang/PlayerInfoServlet.do?ErrorCode=" + 31 + "&account=" + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
           + "&CardID=" + mID + "&ProtectSign=" + mTag;
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
    }

    /// <summary>
    /// 查询卡牌详细信息
    /// </summary>
    public void AskCardDetail(List<int> mIDs)
    {
        // An empty list returns before anything is sent. This guard is also what keeps the Remove
        // below from receiving -1 and throwing. A null list throws at Count.
        if (mIDs.Count <= 0)
        {
            return;
        }
        // The ids are joined into a comma list: each id is appended with a trailing comma, then
        // the last character is removed. For example, [5, 12, 7] gives "5,12,7", and duplicates
        // stay as given, so [3, 3] gives "3,3".
        string mIDList = string.Empty;
        for (int i = 0; i < mIDs.Count; i++)
        {
            mIDList = mIDList + mIDs[i].ToString() + ",";
        }
        mIDList = mIDList.Remove(mIDList.Length - 1);
        // The joined list is appended raw as cardsID; commas and digits need no escaping.
        string mURL = "http://" + ServerHost + "/BasketballBigBang/LoginRelated.do?ErrorCode=" + 19 + "&account=" + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
            + "&cardsID=" + mIDList;
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
    }
    /// <summary>
    /// 设置首发或替补序列
    /// </summary>
    public void AskChangeMember(int m_ID, int Index)
    {
        // Index is sent as location ahead of CardID, both through ToString.
        string mURL = "http://" + ServerHost + "/BasketballBigBang/PlayerInfoServlet.do?ErrorCode=" + 25 + "&account=" + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
           + "&location=" + Index.ToString() + "&CardID=" + m_ID.ToString();
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
    }
    /// <summary>
    /// 出售卡片
    /// </summary>
    public void AskSellCard(List<PairData> mIDs)
    {
        // The same empty-list guard and comma join as AskCardDetail, but it reads each PairData's
        // m_First instead of a bare int.
        if (mIDs.Count <= 0)
        {
            return;
        }
        string mIDList = string.Empty;
        for (int i = 0; i < mIDs.Count; i++)
        {
            mIDList = mIDList + mIDs[i].m_First.ToString() + ",";
        }
        mIDList = mIDList.Remove(mIDList.Length - 1);
        string mURL = "http://" + ServerHost + "/BasketballBigBang/PlayerInfoServlet.do?ErrorCode=" + 28 + "&account=" + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
            + "&CardIDs=" + mIDList;
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
        // The log goes through HideToken, so the output shows "&token=***" as long as the token is
        // unchanged since the URL was built.
        Debug.Log("出售卡牌：" + HideToken(mURL));
    }
    /// <summary>
    /// 卡片升星
    /// </summary>
    public void AskCardFuse(int mID, List<PairData> mIDs)
    {
        // The same guard and join over m_First values. Only the slave list is checked for
        // emptiness; mID is sent whatever its value.
        if (mIDs.Count <= 0)
        {
            return;
        }
        string mIDList = string.Empty;
        for (int i = 0; i < mIDs.Count; i++)
        {
            mIDList = mIDList + mIDs[i].m_First.ToString() + ",";
        }
        mIDList = mIDList.Remove(mIDList.Length - 1);
        // mID is sent as mainCard and the joined list as slaveCards.
        string mURL = "http://" + ServerHost + "/BasketballBigBang/PlayerInfoServlet.do?ErrorCode=" + 43 + "&account=" + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
            + "&mainCard=" + mID.ToString() + "&slaveCards=" + mIDList;
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
        Debug.Log("升星:" + HideToken(mURL));
    }
    /// <summary>
    /// 卡片升级
    /// </summary>
    public void AskCardUpLevel(int mID, List<PairData> mIDs)
    {
        // The same guard and join as AskCardFuse.
        if (mIDs.Count <= 0)
        {
            return;
        }
        string mIDList = string.Empty;
        for (int i = 0; i < mIDs.Count; i++)
        {
            mIDList = mIDList + mIDs[i].m_First.ToString() + ",";
        }
        mIDList = mIDList.Remove(mIDList.Length - 1);
        // mID is sent as awaitForCardID and the joined list as byEatCardIDs.
        string mURL = "http://" + ServerHost + "/BasketballBigBang/PlayerInfoServlet.do?ErrorCode=" + 34 + "&account=" + WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token
            + "&awaitForCardID=" + mID.ToString() + "&byEatCardIDs=" + mIDList;
        Net.GetInstance().m_MsgThread.EnSendQue(mURL);
        Debug.Log("升级:" + HideToken(mURL));
    }
    /// <summary>
    /// 请求关卡解锁信息
    /// </summary>
    public void AskCityUnlockInfo()
    {
        // Uses the MapLevelUnlock.do servlet and returns to NetAsk dispatch; the log line masks
        // the token.
        string mURL = "http://" + ServerHost + "/HuangDi/MapLevelUnlock.do?ErrorCode=" + 37 + "&account=" +
        WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
        Debug.Log("请求解锁信息:" + HideToken(mURL));
    }

    /// <summary>
    /// 远征-请求关卡解锁
    /// </summary>
    public void AskTaFaZhanUnlockInfo()
    {
        // Same servlet and logging as AskCityUnlockInfo, with a different ErrorCode.
        string mURL = "http://" + ServerHost + "/HuangDi/MapLevelUnlock.do?ErrorCode=" + 175 + "&account=" +
              WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
        Debug.Log("请求解锁信息:" + HideToken(mURL));
    }

    /// <summary>
    /// 完成关卡
    /// </summary>
    /// <param name="mCountryID"></param>
    /// <param name="mCityID"></param>
    /// <param name="mLevelGridID"></param>
    /// <param name="IsBoss"></param>
    public void AskCompleteLevel(int mCountryID, int mCityID, int mLevelGridID, bool IsBoss)
    {
        // The branch picks one of two endpoints. Non-boss levels go to HuangDi with ErrorCode 40;
        // boss levels go to the other root with ErrorCode 46 and no successID.
        if (IsBoss == false)
        {
            // successID is bool.ToString() of IsBoss, and this branch runs only when IsBoss is
            // false. It therefore always sends "&successID=False".
            string mURL = "http://" + ServerHost + "/HuangDi/MapLevelUnlock.do?ErrorCode=" + 40 + "&account=" +
          WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&countryID=" + mCountryID.ToString()
           + "&cityID=" + mCityID.ToString() + "&levelID=" + mLevelGridID.ToString() + "&successID=" + IsBoss.ToString();
            UIManager.Instance.NetAsk(mURL);
            Debug.Log("完成关卡：" + HideToken(mURL));
        }
        else
        {
            // Both branches use NetAsk, so even the other-root URL here is not queued through
            // Net's EnSendQue, unlike the card methods.
            string mURL = "http://" + ServerHost + "/BasketballBigBang/MapLevelUnlock.do?ErrorCode=" + 46 + "&account=" +
           WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&countryID=" + mCountryID.ToString()
           + "&cityID=" + mCityID.ToString() + "&levelID=" + mLevelGridID.ToString();
            UIManager.Instance.NetAsk(mURL);
            Debug.Log("完成Boss关卡：" + HideToken(mURL));
        }
    }

    /// <summary>
    /// QQ-远征-请求最终完成度
    /// </summary>
    public void AskLevelCompleteness(int mCountryID, int mCityID, int mLevelGridID)
    {
        // Sends the same three ids as the non-boss completion, without successID.
        string mURL = "http://" + ServerHost + "/HuangDi/MapLevelUnlock.do?ErrorCode=" + 335 + "&account=" +
          WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&countryID=" + mCountryID.ToString()
           + "&cityID=" + mCityID.ToString() + "&levelID=" + mLevelGridID.ToString();
        UIManager.Instance.NetAsk(mURL);
    }

    /// <summary>
    /// 远征-请求考状
    /// </summary>
    public void AskTaFa(int id)
    {
        // id is sent under the upper-case key ID.
        string mURL = "http://" + ServerHost + "/HuangDi/MapLevelUnlock.do?ErrorCode=" + 177 + "&account=" +
                 WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token +"&ID="+ id.ToString();
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 近界之门-立即刷新
    /// </summary>
    public void AskUpdateTaFa()
    {
        // Account and token only, on MapLevelUnlock.do.
        string mURL = "http://" + ServerHost + "/HuangDi/MapLevelUnlock.do?ErrorCode=" + 444 + "&account=" +
              WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 远征-赈灾准备界面
    /// </summary>
    public void AskZhuangYun()
    {
        // Sent to PlayerInfoServlet.do, not MapLevelUnlock.do like the other expedition requests.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 179 + "&account=" +
                      WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token;
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 国宴-赈灾
    /// </summary>
    public void AskZhenZai(int type)
    {
        // type is sent via ToString.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 181 + "&account=" +
                 WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type.ToString();
        UIManager.Instance.NetAsk(mURL);
    }
    /// <summary>
    /// 国宴-巡防详情界面 指挥,巡防
    /// </summary>
    public void AskXunFang(int type)
    {
        // type is appended by implicit concatenation; this yields the same text as ToString.
        string mURL = "http://" + ServerHost + "/HuangDi/PlayerInfoServlet.do?ErrorCode=" + 183 + "&account=" +
                 WWW.EscapeURL(GameMain.GetInstance().m_Account) + "&token=" + GameMain.GetInstance().m_Token + "&type=" + type;
        UIManager.Instance.NetAsk(mURL);
    }
}
