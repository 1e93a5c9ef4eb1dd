/*
 * Runs the levy screen: money, rice and soldiers each have a remaining-use count, a cooldown and a
 * refill bought with gold. Opening the panel asks the server for fresh counts, and SetLevyCount
 * writes each as "count/ max". While a recover flag is set, Update ticks that cooldown down once
 * per second; when it runs out, Update asks the server for counts again. Levy results queued as
 * strings in list are played back by Update, one every 0.2 seconds, as floating labels cloned from
 * xiaoguo. The type field carries the chosen levy from the button handlers into AskJS, which
 * spends gold through AskAccelerate.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIJLD_QZ_ZhengShou : UIGamePanelBase
{
    public static UIJLD_QZ_ZhengShou Instance;
    public static GameObject zhengshouPanel;
    private int m_levyTax_Count;
    private int m_levyRice_Count;
    private int m_levySolider_Count;

    //征收时间
    [HideInInspector]
    public int levyMoney_time;
    [HideInInspector]
    public int levyRice_time;
    [HideInInspector]
    public int levySolider_time;
    public GameObject tipBox;
    [HideInInspector]
    public GameObject newObj;
    /// <summary>
    /// second1/minute1/countDown1 serve the money cooldown, and the sets ending in 2 and 3 serve
    /// rice and soldiers. Each countDown gathers frame time so that exactly one second comes off
    /// the matching *_time field per elapsed second.
    /// </summary>
    private int second1;
    private int minute1;
    private float countDown1 = 0;
    private int second2;
    private int minute2;
    private float countDown2 = 0;
    private int second3;
    private int minute3;
    private float countDown3 = 0;
    public UILabel money_time, rice_time, solider_time;
    public UILabel money_count, rice_count, solider_count;
    /// <summary>
    /// While one of these flags is true, Update runs the matching countdown, and that countdown
    /// clears the flag itself once the time runs out.
    /// </summary>
    [HideInInspector]
    public bool isWaitingRecoverMoney = false;
    [HideInInspector]
    public bool isWaitingRecoverRice = false;
    [HideInInspector]
    public bool isWaitingRecoverSolider = false;
    /// <summary>
    /// Each entry is "type|value|n": type and value choose the floating label, and a nonzero n is
    /// also passed to ShowShenJiTip.
    /// </summary>
    [HideInInspector]
    public List<string> list;
    public UILabel xiaoguo;
    private int type;
    //1收税 2收粮 3 收兵
    // 循环显示
    [HideInInspector]
    public bool isWaiting;
    /// <summary>
    /// Index of the next list entry Update will show; it goes back to 0 after the last one.
    /// </summary>
    private int showTime;
    /// <summary>
    /// Seconds gathered since the last result was shown during playback.
    /// </summary>
    float cnt = 0;
    //加速上限
    int max;
    
    /// <summary>
    /// Gold price of the pending purchase. It is set before the confirm button is bound to AskJS,
    /// and AskJS compares it with the player's gold.
    /// </summary>
    int consume;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // An Update* method returns false on the frame its timer drops below zero. Only then is a
        // count refresh requested, once per finished cooldown.
        if (isWaitingRecoverMoney)
        {
            if (!UpdateMoneyTime())
                ToServer.GetInstance().AskLevyCount();
        }
        if (isWaitingRecoverRice)
        {
            if (!UpdateRiceTime())
                ToServer.GetInstance().AskLevyCount();
        }
        if (isWaitingRecoverSolider)
        {
            if (!UpdateSoliderTime())
                ToServer.GetInstance().AskLevyCount();
        }
        // Playback runs only while isWaiting is set, which ShowXg does; it shows one queued result
        // per 0.2 s.
        if (isWaiting)
        {
            cnt += Time.deltaTime;
            // cnt is reset to 0 rather than reduced, so any time beyond 0.2 s is dropped and the
            // spacing never shrinks.
            if (cnt >= 0.2)
            {
                cnt = 0;                
                // Each entry must split into at least three parts, with the first and third
                // numeric, or int.Parse throws.
                string[] temp = list[showTime].Split('|');
                if (int.Parse(temp[2]) != 0)
                {
                    UIManager.Instance.ShowShenJiTip(int.Parse(temp[2]));
                }
                Instance.ShowXiaoGuo(int.Parse(temp[0]), temp[1]);
                showTime++;
                // After the last entry the index rewinds and playback stops, so setting isWaiting
                // again replays list from its start.
                if (showTime == list.Count)
                {
                    showTime = 0;
                    isWaiting = false;
                }
            }
           
        }
    }
    //征收收粮等界面
    public override void Init()
    {
        Instance = this;
        zhengshouPanel = this.gameObject;
        // list is created here so Update and ShowXg can use it from the first activation on.
        list = new List<string>();
    }
    public override void OnActivePanel()
    {
        // The template label, the tip box and all three cooldown labels start hidden each time the
        // panel opens.
        xiaoguo.gameObject.SetActive(false);
        tipBox.SetActive(false);
        //时间标签        
        money_time.gameObject.SetActive(false);
        rice_time.gameObject.SetActive(false);
        solider_time.gameObject.SetActive(false);
        // Fresh counts are requested on every opening, not only the first.
        ToServer.GetInstance().AskLevyCount();
    }
    //点击征收税收
    public void AskGrainTax()
    {
        // type is set before the branch so that AskJS, if bound below, knows which levy to refill.
        type = 1;
        // With uses left, the levy is sent only while money is below the yinku cap; with no uses
        // left, a refill costing 3 gold is offered instead.
        if (GameMain.GetInstance().Me.m_nationalPower.m_levyMoneyCount != 0)
        {
            print(GameMain.GetInstance().Me.m_nationalPower.m_money + "     " + GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_yinkuLevel));
            if (GameMain.GetInstance().Me.m_nationalPower.m_money < GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_yinkuLevel))
            {
                ToServer.GetInstance().AskLevy(1);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("银库已达上限");
            }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            // The confirm button of the message box found by FindObjectOfType is rebound to AskJS.
            // consume must be 3 before the player can press it.
            FindObjectOfType<UIMsgTipBox>().SetGoldInfoToAccelete(3,string.Empty);
            consume = 3;
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskJS;
        }
    }
    //征收生活物资
    public void AskGrainRice()
    {
        type = 2;
        if (GameMain.GetInstance().Me.m_nationalPower.m_levyRiceCount != 0)
        {
            // Rice is checked against the liangku cap, as money is against the yinku cap.
            if (GameMain.GetInstance().Me.m_nationalPower.m_rice  < GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_liangkuLevel))
            {
                ToServer.GetInstance().AskLevy(2);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("粮库已达上限");
            }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetGoldInfoToAccelete(3, string.Empty);
            consume = 3;
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskJS;
        }
    }
    //征兵
    public void AskGrainSolider()
    {
        type = 3;
        if (GameMain.GetInstance().Me.m_nationalPower.m_levySoliderCount != 0)
        {
            // The soldier levy has no storage cap check; only the remaining count decides.
            ToServer.GetInstance().AskLevy(3);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetGoldInfoToAccelete(3, string.Empty);
            consume = 3;
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskJS;
        }
    }

    //快速征收
    public void AskQuickLevy()
    {
        // Quick levy is refused only when all three counts are zero. Otherwise code 5 is sent, the
        // same code ShowXiaoGuo treats as a combined money/rice/soldier result.
        if (GameMain.GetInstance().Me.m_nationalPower.m_levySoliderCount == 0 && GameMain.GetInstance().Me.m_nationalPower.m_levyRiceCount == 0 && GameMain.GetInstance().Me.m_nationalPower.m_levyMoneyCount == 0)
        {

            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("等待冷却....");
        }
        else {
            ToServer.GetInstance().AskLevy(5);
        }
    }
    //时间加速
    public void AskLevyAccelerate()
    {
        tipBox.SetActive(false);
        type = 5;
        // Counts the missing uses over all three levies. Example: max 5 with counts 2, 5 and 1
        // gives 15 − 8 = 7, so consume becomes 21 gold. max is whatever SetLevyCount last set, and
        // it starts at 0.
        int temp = max*3 - (GameMain.GetInstance().Me.m_nationalPower.m_levyMoneyCount + GameMain.GetInstance().Me.m_nationalPower.m_levyRiceCount + GameMain.GetInstance().Me.m_nationalPower.m_levySoliderCount);
        UIManager.Instance.ActiveMsgBox();
        // With nothing missing, the box only reports that no acceleration is needed and nothing is
        // bought.
        if (temp == 0)
        {
            FindObjectOfType<UIMsgTipBox>().SetInfo("无需加速");
            return;
        }
        else
        {
            
            consume = 3 * temp;
            FindObjectOfType<UIMsgTipBox>().SetGoldInfo(consume);            
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskJS;
            // Cancel hides the box through ClosePanel; confirm goes through AskJS.
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_quxiao).onClick = ClosePanel;
        }
        
    }
    /// <summary>
    /// Removes the confirmation box first, then checks gold locally against consume. On success it
    /// sends AskAccelerate(19, type), where type is 1, 2 or 3 for a single refill or 5 for full
    /// acceleration. On too little gold it opens a new message box.
    /// </summary>
    public void AskJS(GameObject btn)
    { Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
    if (GameMain.GetInstance().Me.m_Gold >= consume)
    {
        ToServer.GetInstance().AskAccelerate(19, type);
    }
    else {
        UIManager.Instance.ActiveMsgBox();
        FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
    }
    }
        public void ShowTipBox()
    {
        tipBox.SetActive(true);
    }
    public void SetLevyCount()
    {
        // max defaults to 5 at VIP level 0; any other VIP level takes it from GetVipValue(20).
        // With count 3 this shows as "3/ 5".
        max = 5;
        if (GameMain.GetInstance().Me.m_VipLevel != 0)
        {
            max = GameMain.GetInstance().GetVipValue(20);
        }

        
        money_count.text = GameMain.GetInstance().Me.m_nationalPower.m_levyMoneyCount.ToString() +"/ "+max;
        rice_count.text = GameMain.GetInstance().Me.m_nationalPower.m_levyRiceCount + "/ " + max;
        solider_count.text = GameMain.GetInstance().Me.m_nationalPower.m_levySoliderCount + "/ " + max;
    }
    private bool UpdateMoneyTime()
    {
        string second = string.Empty;
        string text = string.Empty;
        string minute = string.Empty;
        // Once more than 1 s has built up, one second comes off the cooldown and only 1 s is
        // subtracted, so leftover time carries over. At most one second is removed per frame.
        countDown1 += Time.deltaTime;
        if (countDown1 > 1f)
        {
            levyMoney_time--;
            countDown1 = countDown1 - 1f;
        }
        // The cooldown ends when it drops below zero, not at zero, so 00:00:00 stays shown for
        // about one more second. Then the time is clamped to 0, the flag is cleared and false is
        // returned.
        if (levyMoney_time < 0)
        {
            levyMoney_time = 0;
            isWaitingRecoverMoney = false;

        }
        else
        {
            // Example: 125 s gives minute 2 and second 5, shown as "( 冷却中: 00:02:05 )". The
            // leading hours field is always the literal "00".
            second1 = levyMoney_time % 60;
            minute1 = (levyMoney_time) / 60;
            if (minute1 < 10)
                minute = ":0";
            else
                minute = ":";
            if (second1 < 10)
                second = ":0";
            else
                second = ":";
            text = ("( 冷却中: 00" + minute + minute1 + second + second1 + " )");
            money_time.text = text;
        }
        return isWaitingRecoverMoney;
    }
    /// <summary>
    /// Same scheme as UpdateMoneyTime, using countDown2, levyRice_time and rice_time.
    /// </summary>
    private bool UpdateRiceTime()
    {
        string second = string.Empty;
        string text = string.Empty;
        string minute = string.Empty;
        countDown2 += Time.deltaTime;
        if (countDown2 > 1f)
        {
            levyRice_time--;
            countDown2 = countDown2 - 1f;
        }
        if (levyRice_time < 0)
        {
            levyRice_time = 0;
            isWaitingRecoverRice = false;

        }
        else
        {
            second2 = levyRice_time % 60;
            minute2 = (levyRice_time) / 60;
            if (minute2 < 10)
                minute = ":0";
            else
                minute = ":";
            if (second2 < 10)
                second = ":0";
            else
                second = ":";
            text = ("( 冷却中: 00" + minute + minute2 + second + second2 + " )");
            rice_time.text = text;
        }
        return isWaitingRecoverRice;
    }
    /// <summary>
    /// Same scheme as UpdateMoneyTime, using countDown3, levySolider_time and solider_time.
    /// </summary>
    private bool UpdateSoliderTime()
    {
        string second = string.Empty;
        string text = string.Empty;
        string minute = string.Empty;
        countDown3 += Time.deltaTime;
        if (countDown3 > 1f)
        {
            levySolider_time--;
            countDown3 = countDown3 - 1f;
        }
        if (levySolider_time < 0)
        {
            levySolider_time = 0;
            isWaitingRecoverSolider = false;

        }
        else
        {
            second3 = levySolider_time % 60;
            minute3 = (levySolider_time) / 60;
            if (minute3 < 10)
                minute = ":0";
            else
                minute = ":";
            if (second3 < 10)
                second = ":0";
            else
                second = ":";
            text = ("( 冷却中: 00" + minute + minute3 + second + second3 + " )");
            solider_time.text = text;
        }
        return isWaitingRecoverSolider;
    }
    

    /// <summary>
    /// Logs every entry but shows only the first one directly, because isWaiting turns true after
    /// it. isWaiting is left true, which hands the timed stepping through list over to Update from
    /// showTime.
    /// </summary>
    public void ShowXg() {
        isWaiting = false;
        for (int i = 0; i < list.Count; i++)
		{
            print(isWaiting+"     " + i+"    "+list[i]);
            if (!isWaiting)
            {
                
                string[] temp = list[i].Split('|');
                Instance.ShowXiaoGuo(int.Parse(temp[0]), temp[1]);
                isWaiting = true;
            }
            
		}
    }
    /// <summary>
    /// Clones the hidden xiaoguo label under the panel. localScale is reset because assigning
    /// transform.parent keeps the world scale. Type 5 expects value as "rice|money|soldier"; any
    /// other type not listed keeps the template's text.
    /// </summary>
    public void ShowXiaoGuo(int type, string value)
    {
        GameObject mo = Instantiate(xiaoguo.gameObject) as GameObject;
        mo.transform.parent = zhengshouPanel.transform;
        mo.transform.localScale = Vector3.one;
        mo.SetActive(true);
        if (type == 1)
        {
            mo.GetComponent<UILabel>().text = "金钱 +" + value;
        }
        else if (type == 2)
        {
            mo.GetComponent<UILabel>().text = "粮食 +" + value;
        }
        else if (type == 3)
        {
            mo.GetComponent<UILabel>().text = "士兵 +" + value;
        }
        else if (type == 5)
        {
            string[] su = value.Split('|');
            mo.GetComponent<UILabel>().text = "金钱 +" + su[1] + "    粮食 +" + su[0] + "     士兵 +" + su[2];
        }
    }
    public void CloseXiaoGuo()
    {
        // Destroys whatever object newObj refers to.
        Destroy(newObj);
    }
    /// <summary>
    /// Hides the parent of the clicked button. AskLevyAccelerate binds it as the cancel handler of
    /// the message box.
    /// </summary>
    public void ClosePanel(GameObject obj)
    {
        obj.transform.parent.gameObject.SetActive(false);
    }
}
