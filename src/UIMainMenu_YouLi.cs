/*
 * Runs a game panel whose view slides between two halves: ToLeft and OnActivePanel spring it to x
 * = 2, ToRight springs it to x = -514. While isBegin is set, Update switches the visible buttons,
 * arrows and tips to match the side the spring is aiming at. SetInfo copies the player's
 * m_curYunshi into curYS. The star display, both sub-panel builders and every request check read
 * that cached copy, and AskZhuangyun also reads the freeCount and gold values worked out by
 * SetYunShiTnfo. AskXunFang and AskXunBao hide the buttons and start a frame-driven progress bar.
 * When the bar fills, Update shows the reward held in re_type, re_id and re_value, and a
 * two-second timer then hides that result panel.
 */
using System;
using UnityEngine;

public class UIMainMenu_YouLi : UIGamePanelBase
{

    /// <summary>
    /// Assigned in Init. Update calls back through this static when the bar completes, so Init must
    /// run before a request can finish.
    /// </summary>
    public static UIMainMenu_YouLi Instance;
    /// <summary>
    /// Root object that Leave destroys, assigned in Init.
    /// </summary>
    public static GameObject youliPanel;

    public GameObject ysPanel;
    public GameObject zhenzaiPanel;
    public GameObject xfResultPanel;

    public GameObject btn_xunfang;
    public GameObject btn_jiasu;
    public GameObject btn_zhenzai;
    public GameObject btn_xunbao;
    public UILabel lab_cbt;

    public GameObject arrow_l;
    public GameObject arrow_r;
    public GameObject jindutiao_loading;

    public UISprite[] m_stars;
    public UILabel tili;
    public UILabel m_gold;
    public UILabel yunshi_txt;

    public UILabel zz_curys;
    public UILabel zz_ysLimit;
    public UILabel zz_curRice;
    public UILabel zz_curMoney;
    public UILabel zz_consume;
    public UILabel zz_limit;

    public UILabel ys_curys;
    public UILabel ys_ysLimit;
    public UILabel ys_consume;
    public UILabel ys_freeNum;
    public UIAtlas _atlas1;
    public UIAtlas _atlas2;
    public UISprite re_icon;
    public UILabel re_num;
    public UILabel re_biaoyu;
    public GameObject view;
    public GameObject tip_yl;
    public GameObject tip_cbt;

    public GameObject tip_ys;
    public GameObject icon_g;
    /// <summary>
    /// Cached copy of m_curYunshi that only SetInfo refreshes. The stars, both sub-panels and every
    /// request check read this copy rather than the player data.
    /// </summary>
    private int curYS;
    /// <summary>
    /// Cost set by SetYunShiTnfo (0, 9 or 29), which AskZhuangyun compares against the player's
    /// m_Gold.
    /// </summary>
    private int gold;
    /// <summary>
    /// Starts at 1 and is recomputed by SetYunShiTnfo. While it is nonzero, AskZhuangyun sends its
    /// request without any cost check.
    /// </summary>
    private int freeCount = 1;

    /// <summary>
    /// True while the progress bar fills. AskXunFang and AskXunBao set it, and Update clears it
    /// when the bar is full.
    /// </summary>
    private bool isShow;
    /// <summary>
    /// Current foreground width of the progress bar. Update grows it by 10 per frame and resets it
    /// to 0 when it completes.
    /// </summary>
    private int stPs;
    private float contD;

    public AudioClip shoudao;
    public AudioClip weishoudao;

    /// <summary>
    /// Number of acceleration props. When it is zero, AskAccelete offers the gold option instead of
    /// the prop option.
    /// </summary>
    [HideInInspector]
    public int propNum;
    [HideInInspector]
    public int cbtNum;

    /// <summary>
    /// Reward kind read when the bar completes. 0 means nothing was received, and 1 to 6 pick the
    /// branches in SetResultInfo and GetXFBiaoYu, with re_id and re_value giving the item and the
    /// amount.
    /// </summary>
    [HideInInspector]
    public int re_type;
    [HideInInspector]
    public int re_id;
    [HideInInspector]
    public int re_value;

    /// <summary>
    /// While true, Update reapplies the button layout every frame. It is cleared during a request
    /// so the buttons hidden for the bar stay hidden.
    /// </summary>
    private bool isBegin;

    /// <summary>
    /// True while the result panel is shown. cnt accumulates time until Update hides the panel.
    /// </summary>
    private bool isWaiting;
    private float cnt;

    /// <summary>
    /// Message pools filled in Start. GetXFBiaoYu indexes these arrays directly, so it needs Start
    /// to have run first.
    /// </summary>
    private string[] m_Money_XuanYan;

    private string[] m_Rice_XuanYan;

    private string[] m_Solider_XuanYan;

    private string[] m_Feizi_XuanYan;

    private string m_not_Xuanyan;

    void Start()
    {
        m_Money_XuanYan = new string[] {
            "皇城郊外，发现盗贼将其制服，收缴众多财宝",
            "巡查边关，发现敌国探子，收缴伪装商物",
            "微服私访，查处贪官，缴获贪污财物，归入国库",
            "下江南巡视，追踪匪徒，清理贼窝后，缴获颇丰",
            "微服私访，解决商铺纠纷，受到富商赏识，赠送钱财",
            "巡游杭州城，遇飞贼出没，将其击毙，官民共贺"
        };

        m_Rice_XuanYan = new string[] {
            "西北蝗灾肆虐，鼓舞百姓，消灭蝗虫，抢收庄稼",
            "东北狼患，您亲率士卒，前往猎杀，百姓群情激昂",
            "西北蝗灾肆虐，鼓舞百姓，消灭蝗虫，抢收庄稼",
            "巡查水乡，组织抗洪抢险，百姓称颂，赠送粮食劳军",
            "江南丰收，运输堵塞，查看地形，命人凿山开路",
            "边境土地荒芜，前往视察，奖励百姓开荒拓垦",
            "巡查边疆，见鱼群翻滚，诏令沿海大兴捕鱼业"
        };

        m_Solider_XuanYan = new string[] {
            "巡视边关，遇到大量逃兵，晓之以理，动之以情",
            "乔装参加武林大会，招募众多武林义士投军"
        };

        m_Feizi_XuanYan = new string[] {
            "七夕佳节，携手后宫佳丽，畅游西湖",
            "携后宫佳丽，登泰山祭天，大发忧国忧民之感慨",
            "后宫佳丽思乡，亲自送其回乡探亲",
            "后宫佳丽郁郁寡欢，您陪她出游，品茗赏月"
        };

        m_not_Xuanyan = "运势不佳，本次寻访，没有什么收获";
    }

    void Update()
    {
        // A negative target x means ToRight was the last move (-514). ToLeft and OnActivePanel aim
        // at 2, which takes the else branch.
        if (isBegin)
        {
            float pos = view.GetComponent<SpringPanel>().target.x;
            if (pos < 0)
            {
                btn_xunbao.SetActive(true);
                lab_cbt.gameObject.SetActive(true);
                lab_cbt.text = "藏宝图：" + cbtNum;
                btn_xunfang.SetActive(false);
                btn_zhenzai.SetActive(false);
                btn_jiasu.SetActive(false);
                arrow_l.SetActive(true);
                arrow_r.SetActive(false);
                tip_cbt.SetActive(true);
                tip_yl.SetActive(false);
            }
            else
            {

                btn_xunbao.SetActive(false);
                lab_cbt.gameObject.SetActive(false);
                // With zero m_tili the btn_jiasu button takes the place of btn_xunfang, the same
                // rule SetInfo applies.
                if (GameMain.GetInstance().Me.m_tili == 0)
                {
                    btn_jiasu.SetActive(true);
                    btn_xunfang.SetActive(false);
                }
                else
                {
                    btn_jiasu.SetActive(false);
                    btn_xunfang.SetActive(true);
                }
                btn_zhenzai.SetActive(true);
                arrow_l.SetActive(false);
                arrow_r.SetActive(true);
                tip_cbt.SetActive(false);
                tip_yl.SetActive(true);
            }
        }

        if (isShow)
        {
            // Width grows by 10 each frame, so reaching 317 takes 32 frames (31 frames give 310,
            // 32 give 320). The wait therefore depends on frame rate, not on elapsed time.
            stPs += 10;
            jindutiao_loading.GetComponent<UISlider>().foregroundWidget.width = stPs;
            if (stPs >= 317)
            {
                isShow = false;
                stPs = 0;
                jindutiao_loading.SetActive(false);
                btn_jiasu.SetActive(false);
                btn_xunfang.SetActive(true);
                btn_zhenzai.SetActive(true);
                // Refreshes the labels and curYS before showing the reward, then sets isBegin
                // again so Update resumes the per-frame layout.
                Instance.SetInfo();

                Instance.SetResultInfo(re_type, re_id, re_value);
                Instance.ActiveXFResult();
                isBegin = true;
            }
        }

        if (isWaiting)
        {
            // Measured in time, unlike the bar: once 2 seconds of deltaTime have accumulated, the
            // result panel hides and cnt resets for the next result.
            cnt += Time.deltaTime;
            if (cnt >= 2.0f)
            {
                cnt = 0;
                xfResultPanel.SetActive(false);
                isWaiting = false;
            }
        }
    }

    public override void Init()
    {
        Instance = this;
        youliPanel = this.gameObject;
    }

    /// <summary>
    /// Hides the bar and all three sub-panels, then springs the view back to the left half before
    /// refreshing the labels.
    /// </summary>
    public override void OnActivePanel()
    {
        jindutiao_loading.SetActive(false);
        zhenzaiPanel.SetActive(false);
        ysPanel.SetActive(false);
        xfResultPanel.SetActive(false);
        // Makes sure a SpringPanel exists, because Update reads its target every frame once
        // SetInfo has set isBegin.
        if (view.GetComponent<SpringPanel>() == null)
        {
            view.AddComponent<SpringPanel>();
        }
        SpringPanel.Begin(view, new Vector3(2, 0, 0), 520);
        SetInfo();
    }

    public void ToRight()
    {
        SpringPanel.Begin(view, new Vector3(-514, 0, 0), 520);
    }
    public void ToLeft()
    {
        SpringPanel.Begin(view, new Vector3(2, 0, 0), 520);
    }

    public void ShowHelpPanel()
    {
        UIManager.Instance.ShowHelpPanel((int)HelpType.YunShiDesc);
    }

    /// <summary>
    /// Every star starts as yunshi2. For curYS from 1 to 99 or above 100, stars whose index is
    /// greater than ysID switch to yunshi1: with ysID 2 and five stars, stars 0 to 2 stay yunshi2
    /// and stars 3 and 4 become yunshi1. curYS 0 turns all stars to yunshi1, while 100 or a
    /// negative value leaves all as yunshi2.
    /// </summary>
    void UpdateStar()
    {
        YunShi ys = GameData.GetInstance().GetYunShiDataForValue(curYS);
        Debug.Log(ys.ysID);
        for (int i = 0; i < m_stars.Length; i++)
        {
            m_stars[i].spriteName = "yunshi2";
            if (curYS > 0 && curYS != 100)
            {
                if (i > ys.ysID)
                {
                    m_stars[i].spriteName = "yunshi1";
                }
            }
            else if (curYS == 0)
            {
                m_stars[i].spriteName = "yunshi1";
            }
        }
    }

    public void SetInfo()
    {
        // The cap shown after the slash is 5 at VIP level 0; otherwise it comes from the VIP
        // table's VV_Tili value.
        int vl = 5;
        if (GameMain.GetInstance().Me.m_VipLevel != 0)
        {
            vl = GameMain.GetInstance().GetVipValue((int)VipValueForWhatType.VV_Tili);
        }
        tili.text = "" + GameMain.GetInstance().Me.m_tili + "/" + vl;
        mainManage.Instance.SetMainInfo(m_gold);

        curYS = GameMain.GetInstance().Me.m_curYunshi;

        // Each band excludes its lower bound: 85 and 91 both land in the second band and 92 in the
        // first. Values of 41 or less, or above 100, fall through to the last label.
        if (curYS > 91 && curYS <= 100)
        {
            yunshi_txt.text = "大吉";
        }
        else if (curYS > 81 && curYS <= 91)
        {
            yunshi_txt.text = "吉";
        }
        else if (curYS > 61 && curYS <= 81)
        {
            yunshi_txt.text = "平";
        }
        else if (curYS > 41 && curYS <= 61)
        {
            yunshi_txt.text = "凶";
        }
        else
        {
            yunshi_txt.text = "大凶";
        }

        // Applies the same button swap as Update at once, so the layout is already right before
        // the next frame.
        if (GameMain.GetInstance().Me.m_tili == 0)
        {
            btn_jiasu.SetActive(true);
            btn_xunfang.SetActive(false);
        }
        else
        {
            btn_jiasu.SetActive(false);
            btn_xunfang.SetActive(true);
        }

        // Enables Update's per-frame layout, which then also overrides the buttons set above
        // according to the spring side.
        isBegin = true;
        UpdateStar();
    }

    /// <summary>
    /// The three sub-panels are shown one at a time. Both builders use the cached curYS, so SetInfo
    /// must already have run.
    /// </summary>
    public void ActiveZhenZaiPanel()
    {
        ysPanel.SetActive(false);
        xfResultPanel.SetActive(false);
        zhenzaiPanel.SetActive(true);
        SetZhenZaiInfo(curYS);
    }

    public void ActiveYunShiPanel()
    {
        zhenzaiPanel.SetActive(false);
        xfResultPanel.SetActive(false);
        ysPanel.SetActive(true);
        SetYunShiTnfo(curYS);
    }

    public void ActiveXFResult()
    {
        zhenzaiPanel.SetActive(false);
        ysPanel.SetActive(false);
        // Starts Update's two-second timer. re_type 0 plays the weishoudao clip and any other
        // value plays shoudao.
        isWaiting = true;
        xfResultPanel.SetActive(true);
        if (re_type == 0)
        {
            xfResultPanel.GetComponent<AudioSource>().clip = weishoudao;
        }
        else
        {
            xfResultPanel.GetComponent<AudioSource>().clip = shoudao;
        }
        xfResultPanel.GetComponent<AudioSource>().Play();
    }

    public void SetZhenZaiInfo(int curYS)
    {
        zz_curys.text = "" + curYS;
        YunShi ys = GameData.GetInstance().GetZzYunShiDataForValue(curYS);
        // Below 90 the panel shows a target of curYS + 2 (50 shows 52) together with the arrow. At
        // 90 or above the target and arrow are hidden, matching the point where AskMoneyZhenZai
        // and AskRiceZhenZai refuse.
        if (curYS < 90)
        {
            zz_limit.text = "(上限90)";
            int limit = curYS + 2;
            if (limit > 100)
            {
                limit = 100;
            }
            zz_ysLimit.text = "" + limit;
            zz_limit.gameObject.SetActive(true);
            zz_ysLimit.gameObject.SetActive(true);
            zhenzaiPanel.transform.Find("lbl_arrow").gameObject.SetActive(true);
        }
        else
        {
            zz_limit.gameObject.SetActive(false);
            zz_ysLimit.gameObject.SetActive(false);
            zhenzaiPanel.transform.Find("lbl_arrow").gameObject.SetActive(false);
        }

        zz_curRice.text = "" + GameMain.GetInstance().Me.m_nationalPower.m_rice;
        zz_curMoney.text = "" + GameMain.GetInstance().Me.m_nationalPower.m_money;
        int num = GameMain.GetInstance().Me.m_zhenzaiNum;

        // Cost rises by 20000 with each earlier use: m_zhenzaiNum 0 costs 20000 and 2 costs 60000.
        // Both request methods check this same formula.
        zz_consume.text = "" + (num + 1) * 20000;
    }

    public void SetYunShiTnfo(int curYS)
    {
        ys_curys.text = "" + curYS;
        YunShi ys = GameData.GetInstance().GetYunShiDataForValue(curYS);
        // From 1 to 90 the shown target is curYS + 10 (45 shows 55). At 0 the target is the limit
        // of tier id 1, and above 90 the target and arrow are hidden.
        if (curYS > 0 && curYS <= 90)
        {
            ys = GameData.GetInstance().GetYunShiDataForId(ys.ysID + 1);
            ys_ysLimit.text = "" + (curYS + 10);
            ys_ysLimit.gameObject.SetActive(true);
            ysPanel.transform.Find("lbl_arrow").gameObject.SetActive(true);
        }
        else if (curYS == 0)
        {
            ys = GameData.GetInstance().GetYunShiDataForId(1);
            ys_ysLimit.text = "" + ys.limit;
            ys_ysLimit.gameObject.SetActive(true);
            ysPanel.transform.Find("lbl_arrow").gameObject.SetActive(true);
        }
        else
        {
            ys_ysLimit.gameObject.SetActive(false);
            ysPanel.transform.Find("lbl_arrow").gameObject.SetActive(false);
        }

        // With no uses recorded, the free count is the VIP VV_XFZW value, or 0 at VIP level 0.
        // After uses it is that value minus zhuanyunCount, clamped at 0: 3 - 1 gives 2 and 3 - 5
        // gives 0.
        if (GameMain.GetInstance().mInfo.zhuanyunCount == 0)
        {
            freeCount = 0;
            if (GameMain.GetInstance().Me.m_VipLevel != 0)
            {
                freeCount = GameMain.GetInstance().GetVipValue((int)VipValueForWhatType.VV_XFZW);
            }
        }
        else
        {
            freeCount = GameMain.GetInstance().GetVipValue((int)VipValueForWhatType.VV_XFZW) - GameMain.GetInstance().mInfo.zhuanyunCount;
            if (freeCount < 0)
            {
                freeCount = 0;
            }
        }

        // At 100 the cost label and gold icon are hidden. Otherwise the cost is 0 while free uses
        // remain, else 29 above 80 and 9 at 80 or below.
        if (curYS == 100)
        {
            tip_ys.SetActive(true);
            ys_consume.gameObject.SetActive(false);
            icon_g.SetActive(false);
        }
        else
        {
            icon_g.SetActive(true);
            tip_ys.SetActive(false);
            ys_consume.gameObject.SetActive(true);
            if (freeCount > 0)
            {
                gold = 0;
            }
            else
            {
                if (curYS > 80)
                    gold = 29;
                else
                    gold = 9;
            }

            ys_consume.text = "" + gold;
        }
        ys_freeNum.text = "" + freeCount;
    }

    /// <summary>
    /// The text line comes from GetXFBiaoYu. Type 0 hides the icon and amount, types 1 to 3 use
    /// fixed sprites from _atlas1, and types 4 to 6 only change the icon when id is nonzero.
    /// </summary>
    public void SetResultInfo(int type, int id, int value)
    {
        string s_xf = GetXFBiaoYu(type);
        re_biaoyu.text = s_xf;

        if (type == 0)
        {
            re_icon.gameObject.SetActive(false);
            re_num.gameObject.SetActive(false);
        }
        else if (type == 1)
        {
            re_icon.atlas = _atlas1; ;
            re_icon.spriteName = "301";
            re_num.text = "银两 +" + value;
            re_icon.gameObject.SetActive(true);
            re_num.gameObject.SetActive(true);
        }
        else if (type == 2)
        {
            re_icon.atlas = _atlas1; ;
            re_icon.spriteName = "302";
            re_num.text = "粮食 +" + value;
            re_icon.gameObject.SetActive(true);
            re_num.gameObject.SetActive(true);
        }
        else if (type == 3)
        {
            re_icon.atlas = _atlas1; ;
            re_icon.spriteName = "303";
            re_num.text = "士兵 +" + value;

            re_icon.gameObject.SetActive(true);
            re_num.gameObject.SetActive(true);
        }
        else if (type == 4)
        {
            if (id != 0)
            {
                FeiZiAbility fz = null;

                // Scans linearly for the first template whose headId equals id. The _atlas2 sprite
                // shown is named after that headId.
                for (int i = 0; i < GameData.GetInstance().m_Template_FeiZiAbilityData.Count; i++)
                {
                    if (id == GameData.GetInstance().m_Template_FeiZiAbilityData[i].headId)
                    {
                        fz = GameData.GetInstance().m_Template_FeiZiAbilityData[i];
                        break;
                    }
                }

                re_icon.atlas = _atlas2;
                re_icon.spriteName = "" + fz.headId;
                re_num.text = "获得美人 " + fz.name + " 亲密度 +" + value;
                re_icon.gameObject.SetActive(true);
                re_num.gameObject.SetActive(true);
            }
        }
        else if (type == 5)
        {
            if (id != 0)
            {
                ZhenBaoInfo zb = GameData.GetInstance().GetZhenbaoInfo(id);
                re_icon.atlas = _atlas1;
                // The sprite name is id offset by 200, so id 7 uses sprite 207.
                re_icon.spriteName = "" + (id + 200);
                re_num.text = zb.name + " +" + value;
                re_icon.gameObject.SetActive(true);
                re_num.gameObject.SetActive(true);
            }
        }
        else if (type == 6)
        {
            if (id != 0)
            {
                ItemInfo item = GameData.GetInstance().GetItemInfo(id);
                re_icon.atlas = _atlas1;
                re_icon.spriteName = "" + item.iconId;
                re_num.text = item.name + " +" + value;
                re_icon.gameObject.SetActive(true);
                re_num.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so any entry in the pool can be
    /// chosen. Types outside 0 to 6 return an empty string.
    /// </summary>
    public string GetXFBiaoYu(int type)
    {
        string str = string.Empty;
        int index = 0;
        if (type == 1)
        {
            index = UnityEngine.Random.Range(0, m_Money_XuanYan.Length);
            str = m_Money_XuanYan[index];
        }
        else if (type == 2)
        {
            index = UnityEngine.Random.Range(0, m_Rice_XuanYan.Length);
            str = m_Rice_XuanYan[index];
        }
        else if (type == 3)
        {
            index = UnityEngine.Random.Range(0, m_Solider_XuanYan.Length);
            str = m_Solider_XuanYan[index];
        }
        else if (type == 4)
        {
            index = UnityEngine.Random.Range(0, m_Feizi_XuanYan.Length);
            str = m_Feizi_XuanYan[index];
        }
        else if (type == 5)
        {
            str = "微服私访，偶获珍宝";
        }
        else if (type == 0)
        {
            str = m_not_Xuanyan;
        }
        else if (type == 6)
        {
            str = "微服私访，偶获物品";
        }
        return str;
    }

    /// <summary>
    /// Depends on freeCount and gold from SetYunShiTnfo. With free uses left the request goes
    /// straight out; otherwise the cached curYS must be 90 or less and the cost must not exceed
    /// m_Gold.
    /// </summary>
    public void AskZhuangyun()
    {
        if (freeCount != 0)
        {
            ToServer.GetInstance().AskZhuangYun();
        }
        else
        {
            if (curYS <= 90)
            {
                if (gold <= GameMain.GetInstance().Me.m_Gold)
                {
                    ToServer.GetInstance().AskZhuangYun();
                }
                else
                {
                    UIManager.Instance.ActiveMsgBox();
                    FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
                }
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("运势尚可，无法转运");
            }
        }
    }

    public void AskMoneyZhenZai()
    {
        // Checks the cost shown by SetZhenZaiInfo against m_money. AskRiceZhenZai does the same
        // against m_rice and sends 2 instead of 1.
        long useValue = (GameMain.GetInstance().Me.m_zhenzaiNum + 1) * 20000;
        if (curYS >= 90)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("运势已达上限");
        }
        else
        {
            if (GameMain.GetInstance().Me.m_nationalPower.m_money >= useValue)
            {
                ToServer.GetInstance().AskZhenZai(1);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("银两不足");
            }
        }
    }

    public void AskRiceZhenZai()
    {
        long useValue = (GameMain.GetInstance().Me.m_zhenzaiNum + 1) * 20000;
        if (curYS >= 90)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("运势已达上限");
        }
        else
        {
            if (GameMain.GetInstance().Me.m_nationalPower.m_rice >= useValue)
            {
                ToServer.GetInstance().AskZhenZai(2);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("粮食不足");
            }
        }
    }

    /// <summary>
    /// Needs a positive m_tili and a cached curYS of at least 2.
    /// </summary>
    public void AskXunFang()
    {
        if (GameMain.GetInstance().Me.m_tili > 0)
        {
            if (curYS >= 2)
            {
                // Clearing isBegin keeps the hidden buttons hidden until the bar completes. At
                // that point Update restores isBegin and reads re_type, re_id and re_value.
                isBegin = false;
                ToServer.GetInstance().AskXunFang(1);
                isShow = true;
                jindutiao_loading.SetActive(true);
                btn_xunfang.SetActive(false);
                btn_zhenzai.SetActive(false);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("运势太低，等待恢复");
            }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("体力不足");
        }
    }

    /// <summary>
    /// Follows the same flow as AskXunFang but sends request argument 2, and is gated on cbtNum
    /// instead of m_tili and curYS.
    /// </summary>
    public void AskXunBao()
    {
        if (cbtNum > 0)
        {
            isBegin = false;
            ToServer.GetInstance().AskXunFang(2);
            isShow = true;
            jindutiao_loading.SetActive(true);
            btn_xunbao.SetActive(false);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("藏宝图不足");
        }
    }

    /// <summary>
    /// Hides the clicked button's parent object, so the button must sit directly under the panel it
    /// closes.
    /// </summary>
    public void ClosePanel(GameObject btnx)
    {
        btnx.transform.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the message box first so FindObjectOfType can find it, then rebinds its confirm button
    /// with plain assignment, replacing any earlier handler. The gold option costs 10 and the prop
    /// option shows propNum of prop 27.
    /// </summary>
    public void AskAccelete()
    {
        UIManager.Instance.ActiveMsgBox();
        if (propNum == 0)
        {
            FindObjectOfType<UIMsgTipBox>().SetGoldInfoToAccelete(10, string.Empty);
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUseGoldAcc;
        }
        else
        {
            FindObjectOfType<UIMsgTipBox>().SetPropInfo(27, propNum);
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUsePropAcc;
        }
    }

    public void AskUsePropAcc(GameObject btn)
    {
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskAccelerate((int)PropType.PT_Zhuanyun, 0);
    }

    /// <summary>
    /// Checks the same cost of 10 that AskAccelete shows. Both confirm handlers send an identical
    /// request.
    /// </summary>
    public void AskUseGoldAcc(GameObject btn)
    {
        if (GameMain.GetInstance().Me.m_Gold >= 10)
        {
            Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
            ToServer.GetInstance().AskAccelerate((int)PropType.PT_Zhuanyun, 0);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
        }
    }

    /// <summary>
    /// Clearing isBegin stops Update from touching the buttons before the root object is destroyed.
    /// </summary>
    public void Leave()
    {
        isBegin = false;
        UIManager.Instance.ActiveMain3Panel();
        Destroy(youliPanel);
    }

}
