/*
 * Displays the state in mInfo: the level and experience bar, three FeiZi entries, a cooldown timer
 * and the lock on the third planting slot. It also sends requests to change and confirm the FeiZi,
 * unlock the slot and open the seed shop. While isShow is true, Update counts mInfo.time down once
 * per second and hides lab_time at zero. The other methods treat a visible lab_time as a running
 * cooldown. mInfo is created in Init and read by UIHG_YHY_GouMai, so Init must run before that
 * panel is activated.
 */
using UnityEngine;

/// <summary>
/// 御花园信息
/// </summary>
public class UIHG_YuHuaYuan : UIGamePanelBase
{
    public static UIHG_YuHuaYuan Instance;
    public static GameObject yuhuayuanPanel;

    public UIGamePanelBase goumaiPanel;

    public GameObject btn_sx;
    public GameObject btn_sure;

    [HideInInspector]
    public YuHuaYuanInfo mInfo;

    public UISlider jindu;
    public UILabel lab_time;
    [HideInInspector]
    public bool isShow = false;
    float countTime = 0;


    [HideInInspector]
    public string result;


    public GameObject bgSuo;
    public UILabel textSuo;

    /// <summary>
    /// Unlock price for the third slot: ShowSuo sets it to 60 while the slot is locked, and
    /// AskKuoJian sends it.
    /// </summary>
    int consume = 0;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isShow)
        {
            countTime += Time.deltaTime;
            // Carrying the remainder keeps the countdown in step with real time across uneven
            // frame lengths.
            if (countTime > 1)
            {
                countTime -= 1;
                mInfo.time -= 1;
            }

            if (mInfo.time <= 0)
            {
                isShow = false;
                countTime = 0;
                lab_time.gameObject.SetActive(false);
            }
            else
            {
                string ss1 = string.Empty;
                string ss2 = string.Empty;
                string ss3 = string.Empty;

                // Worked example: mInfo.time 3725 gives hours 1, remainder 125, sec 5 and min2 2,
                // so the label ends with :01:02:05. Each part below 10 gets a leading 0 after its
                // colon.
                int hours = mInfo.time / 3600;
                int min = mInfo.time % 3600;
                int sec = min % 60;
                int min2 = min / 60;
                if (hours < 10)
                {
                    ss1 = ":0";
                }
                else
                {
                    ss1 = ":";
                }

                if (min2 < 10)
                {
                    ss2 = ":0";
                }
                else
                {
                    ss2 = ":";
                }
                if (sec < 10)
                {
                    ss3 = ":0";
                }
                else
                {
                    ss3 = ":";
                }

                string strTimeStr = " 冷却时间 " + ss1 + hours + ss2 + min2 + ss3 + sec;
                lab_time.text = strTimeStr;
            }
        }
    }

    public override void Init()
    {
        Instance = this;
        yuhuayuanPanel = this.gameObject;
        goumaiPanel.Init();
        mInfo = new YuHuaYuanInfo();
    }


    public override void OnActivePanel()
    {
        goumaiPanel.gameObject.SetActive(false);
        SetInfo();
        ShowSuo();

        // result must already hold a string here; a non-empty value triggers the reward tip.
        if (!result.Equals(string.Empty))
        {
            ShowResult();
        }
    }

    private void ShowResult()
    {
        if (UIManager.Instance.str == null)
        {
            UIManager.Instance.str = new System.Collections.Generic.List<string>();
        }
        // The shared list is cleared so that only this result's entries reach ActiveItemTip.
        UIManager.Instance.str.Clear();
        string[] goods = result.Split('|');
        for (int i = 0; i < goods.Length; i++)
        {
            string wuping = string.Empty;
            // Each part is read as id,count; for example, 5,3 becomes the name of item 5 followed
            // by ,3.
            string[] ss = goods[i].Split(',');

            int id = int.Parse(ss[0]);
            ItemInfo iteminfo = GameData.GetInstance().GetItemInfo(id);
            wuping = iteminfo.name;

            wuping = wuping + "," + ss[1];

            UIManager.Instance.str.Add(wuping);
        }
        UIManager.Instance.ActiveItemTip();
    }

    /// <summary>
    /// 激活购买面板
    /// </summary>
    public void ActiveBuyPanel()
    {
        // The shop opens only when no cooldown is visible and the three zhiwu values sum to zero;
        // otherwise a tip names the condition that blocked it.
        if (!lab_time.gameObject.activeSelf)
        {
            if (mInfo.zhiwu1 + mInfo.zhiwu2 + mInfo.zhiwu3 == 0)
            {
                goumaiPanel.gameObject.SetActive(true);
                goumaiPanel.OnActivePanel();

            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请选择妃子种植当前的种子");
            }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("等待冷却结束");
        }
    }

    public void ShowSuo()
    {
        string[] levels = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        // Same index-5 flag that UIHG_YHY_GouMai reads; zero means the third slot is still locked.
        int kojian = int.Parse(levels[5]);
        if (kojian == 0)
        {
            bgSuo.SetActive(true);
            consume = 60;
            textSuo.text = string.Empty + consume;
        }
        else
        {
            bgSuo.SetActive(false);
        }
    }

    /// <summary>
    /// 请求开启
    /// </summary>
    public void AskUnlock()
    {
        if (bgSuo.activeSelf)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetGoldInfo(consume);
            // Rewires the tip box's confirm button so that pressing it calls AskKuoJian with the
            // shown price.
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskKuoJian;
        }
    }

    public void AskKuoJian(GameObject btn)
    {
        // The tip box is removed before the request is sent, so it does not stay on screen.
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskKuoJian(16, consume);
    }

    public void SetFeiziInfo(bool show)
    {
        FeiZi fz1 = GameMain.GetInstance().Me.GetMyFeiZi(mInfo.feizi1);
        FeiZi fz2 = GameMain.GetInstance().Me.GetMyFeiZi(mInfo.feizi2);
        FeiZi fz3 = GameMain.GetInstance().Me.GetMyFeiZi(mInfo.feizi3);

        btn_sure.SetActive(true);
        btn_sx.SetActive(true);
        // Both buttons are shown first and hidden again during cooldown, so each call leaves them
        // matching the current isShow.
        if (isShow)//isShow为真表示为冷却状态
        {
            btn_sure.SetActive(false);
            btn_sx.SetActive(false);
        }

        if (show)
        {
            this.gameObject.transform.Find("bg_1").gameObject.SetActive(true);
            this.gameObject.transform.Find("bg_2").gameObject.SetActive(true);
            this.gameObject.transform.Find("bg_3").gameObject.SetActive(true);

            this.gameObject.transform.Find("bg_1").FindChild("txt_name").GetComponent<UILabel>().text = fz1.name;
            this.gameObject.transform.Find("bg_2").FindChild("txt_name").GetComponent<UILabel>().text = fz2.name;
            this.gameObject.transform.Find("bg_3").FindChild("txt_name").GetComponent<UILabel>().text = fz3.name;

            this.gameObject.transform.Find("bg_1").FindChild("touxiang").GetComponent<UISprite>().spriteName = string.Empty + fz1.headId;
            this.gameObject.transform.Find("bg_2").FindChild("touxiang").GetComponent<UISprite>().spriteName = string.Empty + fz2.headId;
            this.gameObject.transform.Find("bg_3").FindChild("touxiang").GetComponent<UISprite>().spriteName = string.Empty + fz3.headId;

            // Shows the sum of the three GetAbility values. When show is false the three slots are
            // hidden and the bonus reads 0, but the FeiZi lookups above still run.
            this.gameObject.transform.Find("txt_nenglijiacheng").GetComponent<UILabel>().text = "能力加成：" + (fz1.GetAbility() + fz2.GetAbility() + fz3.GetAbility());
        }
        else
        {
            this.gameObject.transform.Find("bg_1").gameObject.SetActive(false);
            this.gameObject.transform.Find("bg_2").gameObject.SetActive(false);
            this.gameObject.transform.Find("bg_3").gameObject.SetActive(false);

            this.gameObject.transform.Find("txt_nenglijiacheng").GetComponent<UILabel>().text = "能力加成：0";
        }
    }


    public void SetInfo()
    {
        // Experience needed per level, indexed by mInfo.level, so the level must be 0–4. For
        // example, level 1 with exp 1100 shows 1100/2200 and sets the slider to 0.5.
        int[] exps = new int[] { 1000, 2200, 4500, 7900, 10000 };
        this.gameObject.transform.Find("txt_LV").GetComponent<UILabel>().text = "LV." + mInfo.level;
        this.gameObject.transform.Find("txt_jindu").GetComponent<UILabel>().text = mInfo.exp + "/" + exps[mInfo.level];

        jindu.value = (float)mInfo.exp / (float)exps[mInfo.level];
    }

    public void AskUpdateFeiZi()
    {
        if (!lab_time.gameObject.activeSelf)
        {
            ToServer.GetInstance().AskYHYFeiZiInfo();
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("等待冷却结束");
        }
    }


    public void AskConfirmFeizi()
    {
        if (!lab_time.gameObject.activeSelf)
        {
            // Sent as three '|'-separated ids in slot order, e.g. 12|7|3.
            string feizi = mInfo.feizi1 + "|" + mInfo.feizi2 + "|" + mInfo.feizi3;
            ToServer.GetInstance().AskConfirmFzInfo(feizi);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("无效操作");
        }
    }
}
