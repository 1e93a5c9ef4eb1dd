/*
 * Drives one list slot for a HuangZi record, switching between a waiting layout and a training
 * layout. SetInfo stores the record in target and picks the layout. If the record has no name, or
 * bornTime is still positive, yinerPanel is shown with the name and a countdown. Otherwise the
 * slot shows level, huoli icons and study progress, or only btn_fengjue once the level equals the
 * limit. Update counts bornTime down once per second while isWaiting is set. The button handlers
 * all read target, so SetInfo must run before any of them.
 */
using System;
using UnityEngine;


public class UiSlotHuangzi : MonoBehaviour {
    public UISprite head;
    public UILabel m_name;
    public UILabel m_level;
    public UISprite[] m_huoli;
    public GameObject lab_tip;
    public UILabel lab_time;
    public GameObject tip;
    public GameObject peiyangPanel;
    public GameObject yinerPanel;
    public GameObject btn_quMing;
    public GameObject btn_jiasu;
    public GameObject btn_fengjue;
    public UISlider up_jindu;

    [HideInInspector]
    public int m_huoliNum;
    [HideInInspector]
    public int m_headId;

    /// <summary>
    /// Seconds left in the countdown. SetInfo copies it from the record and Update decrements it.
    /// </summary>
    private int bornTime;
    private int hour;
    /// <summary>
    /// Holds the frame time gathered since the last whole second was taken off bornTime.
    /// </summary>
    private float contDown = 0.0f;
    /// <summary>
    /// True only while a positive countdown is running. SetInfo sets it, and Update clears it at
    /// zero.
    /// </summary>
    private bool isWaiting = false;
    private HuangZi target;

    void Start () {

	}
	
	void Update () {
        if (isWaiting)
        {
            this.contDown += Time.deltaTime;
            if (this.contDown >= 1f)
            {
                // Subtracting 1 instead of resetting keeps the leftover fraction, so 1.03 becomes
                // 0.03 and no time drifts across ticks.
                this.contDown--;
                --bornTime;
            }
            if (bornTime <= 0)
            {
                contDown = 0.0f;
                isWaiting = false;
                lab_time.gameObject.SetActive(false);
                this.lab_tip.SetActive(false);
                // When the countdown ends, an unnamed record shows the local tip. A named record
                // asks the server for fresh data instead.
                if (target.name == String.Empty)
                {
                    this.tip.SetActive(true);
                }
                else
                {
                    ToServer.GetInstance().AskHuangziData(1, true);
                }
            }
            else
            {
                lab_time.text = GameMain.GetInstance().GetTimeStr(bornTime);
            }


        }

	}

    public void SetInfo(HuangZi mHuangZi)
    {
        target = mHuangZi;
        peiyangPanel.SetActive(false);
        yinerPanel.SetActive(false);
        btn_fengjue.SetActive(false);
        // The waiting layout covers either case: no name yet, or a countdown still running.
        if (mHuangZi.name == String.Empty || mHuangZi.bornTime > 0)
        {
            this.yinerPanel.SetActive(true);
            if (mHuangZi.bornTime > 0)
            {
                int babyIcon = 0;
                // Maps zhiziId to a baby icon: up to 2 gives 1, 3–4 gives 2, 5–7 gives 3, and
                // above 7 gives 4. For example, zhiziId 6 gives sprite "baby3".
                if(mHuangZi.zhiziId <= 2 )
                {
                    babyIcon = 1;
                }
                else if(mHuangZi.zhiziId>2 && mHuangZi.zhiziId <=4)
                {
                    babyIcon = 2;
                }
                else if (mHuangZi.zhiziId > 4 && mHuangZi.zhiziId <= 7)
                {
                    babyIcon = 3;
                }
                else if (mHuangZi.zhiziId > 7)
                {
                    babyIcon = 4;
                }
                 this.head.spriteName = "baby" + babyIcon;

            }
            else
            {
                // Sprite name is sex_1_head_id. For example, sex 2 and head_id 5 give "2_1_5".
                this.head.spriteName = mHuangZi.sex + "_" + 1 + "_" + mHuangZi.head_id;
            }

            this.bornTime = mHuangZi.bornTime;
            string sexStr = string.Empty;
            if (mHuangZi.sex == 1)
            {
                sexStr = "皇子";
            }
            else
            {
                sexStr = "公主";
            }
            if (mHuangZi.name.Equals(string.Empty))
            {
                this.m_name.text = "未赐名(" + sexStr + ")";
                this.btn_quMing.SetActive(true);
            }
            else
            {
                this.btn_quMing.SetActive(false);
                this.m_name.text = mHuangZi.name + "(" + sexStr + ")";
            }
            // Tests the field just copied from the record, not a stale value.
            if(bornTime <= 0)
            {
                this.lab_tip.SetActive(false);
                this.lab_time.gameObject.SetActive(false);
                this.tip.SetActive(true);
                this.btn_jiasu.SetActive(false);
                isWaiting = false;
            }
            else
            {
                this.isWaiting = true;
                this.lab_tip.SetActive(true);
                this.lab_time.gameObject.SetActive(true);
                this.tip.SetActive(false);
                this.btn_jiasu.SetActive(true);
            }
        }
        else
        {
            // Clears countdown state so a slot reused for a finished record stops ticking.
            this.isWaiting = false;
            this.contDown = 0.0f;
            this.m_name.text = mHuangZi.name;
            this.m_headId = mHuangZi.head_id;
            this.head.spriteName = mHuangZi.sex + "_" + 1 + "_" + mHuangZi.head_id;
            // Only an exact match with the limit level shows btn_fengjue. Every other level gets
            // the training panel.
            if (mHuangZi.level == GameData.GetInstance().GetZiZhiLimitLevel(mHuangZi.zhiziId))
            {
                this.btn_fengjue.SetActive(true);
            }
            else
            {
                this.peiyangPanel.SetActive(true);
                // Names the panel after the record id. The click handlers parse an int from their
                // button's parent name, so they read this id when the buttons sit under
                // peiyangPanel.
                this.peiyangPanel.name = "" + mHuangZi.id;
                this.m_level.text = mHuangZi.level + " / " + GameData.GetInstance().GetZiZhiLimitLevel(mHuangZi.zhiziId);
                this.m_huoliNum = mHuangZi.huoliNum;
                UpdateHuoli();

            }
            // Study slots per level: level 1 gives 1, 2–3 give 2, 4–8 give 3, and 0 or 9 and above
            // give 4. For example, level 5 with studyCount 2 sets the slider to 2/3 ≈ 0.67.
            int limitStudyCount = 0;
            if (mHuangZi.level > 0 && mHuangZi.level < 2 )
            {
                limitStudyCount = 1;
            }
            else if ( mHuangZi.level >=2 && mHuangZi.level<4)
            {
                limitStudyCount = 2;
            }
            else if (mHuangZi.level >= 4 && mHuangZi.level < 9)
            {
                limitStudyCount = 3;
            }
            else {
                limitStudyCount = 4;
            }
            up_jindu.value = (float)mHuangZi.studyCount / (float)limitStudyCount;
        }
    }
    /// <summary>
    /// Draws the huoli pips from m_huoliNum. The maximum is 2 without VIP, otherwise
    /// GetVipValue(6). The first five pips are hidden, then the first maxhuoli are shown: filled
    /// "huoli" below m_huoliNum, "huoli_1" above. For example, max 3 and count 1 give one filled
    /// pip and two empty ones. If the count exceeds the max, every pip stays hidden.
    /// </summary>
    public void UpdateHuoli()
    {  //活力
       //设置最大活力
        int maxhuoli = 2;
        if (GameMain.GetInstance().Me.m_VipLevel != 0)
        {
            maxhuoli = GameMain.GetInstance().GetVipValue(6);//读取vip活力
        }
        else
        {
            maxhuoli = 2;
        }
        //先全部先掉  然后重新算

        for (int i = 0; i < 5; i++)
        {
            this.m_huoli[i].gameObject.SetActive(false);

        }
        print(maxhuoli);

        if (m_huoliNum <= maxhuoli)
        {
            for (int i = 0; i < maxhuoli; i++)
            {
                this.m_huoli[i].gameObject.SetActive(true);
                if (i >= m_huoliNum)
                {
                    this.m_huoli[i].spriteName = "huoli_1";
                }
                else
                {
                    this.m_huoli[i].spriteName = "huoli";
                }

            }
        }
    }

    /// <summary>
    /// Opens the naming panel for the stored record's id.
    /// </summary>
    public void AskQuMing()
    {
        UISSF_PeiYangPanel.instance.ShowQuMingPanel(target.id);

    }

    public void AskFengJue()
    {
        ToServer.GetInstance().AskFengJue(6, target.id);
    }
    /// <summary>
    /// The record id is put on the shared panel before select panel 23 opens, so that panel knows
    /// which record it acts on.
    /// </summary>
    public void ShowAcc()
    {
        UISSF_PeiYangPanel.instance.targetHZID = target.id;
        UIManager.Instance.ActiveSelectPanel(23, 1);
    }
    /// <summary>
    /// When UIManager allows clicks and the stored record has huoli left, this sends a training
    /// request of type 1 for the id parsed from the button's parent name. With no huoli it opens
    /// select panel 6 instead. When clicks are blocked, a set timeout flag is cleared and data
    /// re-requested before the loading message box shows.
    /// </summary>
    public void onClickWen(GameObject button)
    {
       if (UIManager.Instance.isClick)
        {
            if (target.huoliNum > 0)
            {
                UISSF_PeiYangPanel.instance.targetHZID = target.id;
                ToServer.GetInstance().AskHuangziPeiYang(int.Parse(button.transform.parent.gameObject.name), 1, true);
            }
            else
            {
                UISSF_PeiYangPanel.instance.targetHZID = target.id;
                UIManager.Instance.ActiveSelectPanel(6, 1);
            }
        }
        else
        {
            if (UIManager.Instance.isTimeOut)
            {
                UIManager.Instance.isTimeOut = false;
                ToServer.GetInstance().AskHuangziData(1, true);
            }
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");

        }
        


    }
    /// <summary>
    /// Same flow as onClickWen, but the training request is sent with type 2.
    /// </summary>
    public void onClickWu(GameObject button)
    {
       if (UIManager.Instance.isClick)
        {
            if (target.huoliNum > 0)
            {
                UISSF_PeiYangPanel.instance.targetHZID = target.id;
                ToServer.GetInstance().AskHuangziPeiYang(int.Parse(button.transform.parent.gameObject.name), 2, true);
            }
            else
            {
                UISSF_PeiYangPanel.instance.targetHZID = target.id;
                UIManager.Instance.ActiveSelectPanel(6, 1);
            }
        }
        else
        {
            if (UIManager.Instance.isTimeOut)
            {
                UIManager.Instance.isTimeOut = false;
                ToServer.GetInstance().AskHuangziData(1, true);
            }
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
        }
    }

}
