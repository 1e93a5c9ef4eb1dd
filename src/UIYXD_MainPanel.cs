/*
 * Runs the main screen for visiting envoys. It keeps the queue of waiting envoys and the current
 * one, shows an alert icon when one is waiting, and otherwise counts down a cooldown before asking
 * for another. OnActivePanel decides what to show from the local hour, the summon flag and the
 * queue. Clicking the entry opens the debate panel or a prompt box, and boxType tells ShowBox what
 * to do when that box is confirmed. Summons are blocked between hours 0 and 9.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIYXD_MainPanel : UIGamePanelBase
{
    public static UIYXD_MainPanel Instance;
    public static GameObject mainPanel;
    
    public GameObject ganTan;
    public GameObject zhaojian;

    public GameObject box;
    public UILabel box_tip;

    public UILabel lab_time;

    /// <summary>
    /// True once an envoy has been summoned; the debate panel's AskEndZj and ShowResult set it back
    /// to false.
    /// </summary>
    [HideInInspector]
    public bool isZhaoJian;
    /// <summary>
    /// The envoy being handled; OnActivePanel sets it from the head of m_wailaishijie.
    /// </summary>
    [HideInInspector]
    public ShiJie curSJ;

    [HideInInspector]
    public List<ShiJie> m_wailaishijie;

    /// <summary>
    /// Cooldown state: while isWaiting is true, Update lowers startTime by one each second.
    /// </summary>
    [HideInInspector]
    public bool isWaiting;
    [HideInInspector]
    public int startTime;
    float countDown;
    int second1;
    int minute1;
    [HideInInspector]
    public int zjCount;
    
    int boxType;
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {

        // When the countdown reaches zero, Update hides the clock, sets startTime back to 60 for
        // the next cooldown and asks for a new envoy.
        if(isWaiting)
        {
            countDown += Time.deltaTime;
            if (countDown > 1)
            {
                --countDown;
                startTime -= 1;
            }

            if (startTime <= 0)
            {
                lab_time.gameObject.SetActive(false);
                isWaiting = false;
                countDown = 0;
                startTime = 60;
                UIMainMenu_YangXinDian.Instance.AskShiJie();
            }
            else
            {
                UpdateTime();
            }
        }
	}
    //更新等待时间
    private void UpdateTime()
    {
        // Formats startTime as 00:MM:SS with zero padding; 125 gives minute 2 and second 5, shown
        // as 00:02:05.
        string s1 = string.Empty;
        string m1 = string.Empty;
        string show = string.Empty;
        second1 = startTime % 60;
        minute1 = startTime / 60;

        if (minute1 < 10)
            m1 = ":0";
        else
            m1 = ":";

        if (second1 < 10)
            s1 = ":0";
        else
            s1 = ":";

        show = "冷却中:\n" +" 00"+ m1 + minute1 + s1 + second1;

        lab_time.text = show;
    }

    public override void Init()
    {
        Instance = this;
        mainPanel =  this.gameObject;
        m_wailaishijie = new List<ShiJie>();
    }

    /// <summary>
    /// Between 00:00 and 09:59 local time only the closed-gate box appears. Otherwise, with no
    /// envoy summoned, the first queued envoy becomes curSJ; if the queue is empty and 8 or more
    /// summons are used, a box offers to raise the limit (boxType 2). With an envoy summoned and a
    /// ruler name set, its portrait is shown.
    /// </summary>
    public override void OnActivePanel()
    {
        ganTan.SetActive(false);
        box.SetActive(false);
        zhaojian.SetActive(false);

        int time = System.DateTime.Now.Hour;

        if(time >= 0 && time < 10)
        {
            box.SetActive(true);
            box_tip.text = "    万岁爷，宫门已关，不会再有人打扰圣上了。";
            boxType = 0;
        }
        else
        {
            if (!isZhaoJian)
            {
                if (HasShiJie())
                {
                    curSJ = m_wailaishijie[0];
                }
                else if (GameMain.GetInstance().mInfo.zhaojianCount >= 8)
                {
                    box.SetActive(true);
                    box_tip.text = "    启禀皇上，今日召见已达上限，是否提升上限？";
                    boxType = 2;
                }
            }
            else
            {
                if (!curSJ.zhuren.Equals(string.Empty))
                {
                    ShowTouXiang();
                }
            }
        }
    }
    //判断是有使节
    public bool HasShiJie()
    {
        // Not a pure check. It also shows the alert icon, or, when the queue is empty and
        // startTime is above zero, shows the clock and starts the cooldown.
        if (m_wailaishijie.Count > 0)
        {
            lab_time.gameObject.SetActive(false);
            ganTan.SetActive(true);
            return true;
        }
        else
        {
            ganTan.SetActive(false);
            if (startTime > 0)
            {
                lab_time.gameObject.SetActive(true);
                isWaiting = true;
            }
            return false;
        }

    }
    //进入召见
    public void isZhaoJianPanel()
    {
        // Entry click. The alert icon opens the debate panel. A running cooldown with 3 to 7
        // summons used offers to clear it (boxType 1). With nothing queued, no cooldown, at least
        // one minister and a positive zjCount, a no-envoy notice appears instead.
        int time = System.DateTime.Now.Hour;
        if (time >= 0 && time < 10)
            return;

        print(GameMain.GetInstance().mInfo.zhaojianCount);
        if (ganTan.activeSelf)
        {
            UIMainMenu_YangXinDian.Instance.ActiveLunzhanPanel();
            ganTan.SetActive(false);
        }
        else if (lab_time.gameObject.activeSelf && GameMain.GetInstance().mInfo.zhaojianCount >= 3 && GameMain.GetInstance().mInfo.zhaojianCount < 8)
        {
            box.SetActive(true);
            box_tip.text = "    启禀皇上，是否消除冷却时间？";
            boxType = 1;
        }
        else if(zjCount > 0 && !ganTan.activeSelf && !lab_time.gameObject.activeSelf && GameMain.GetInstance().Me.m_dachenList.Count > 0 && m_wailaishijie.Count == 0)
        {
            box.SetActive(true);
            box_tip.text = "    启禀皇上，暂无使节来访";
            boxType = 0;
        }
    }
    //显示头像
    public void ShowTouXiang()
    {
        // Does nothing unless an envoy has been summoned.
        if(isZhaoJian)
        {
            zhaojian.SetActive(true);
            SetZhaoJianInfo();
            ganTan.SetActive(false);
        }
    }
    //设置头像信息
    public void SetZhaoJianInfo()
    {
        DaChen dcInfo = GameData.GetInstance().GetDaChenInfo(false, curSJ.sj.dachenid);
        zhaojian.transform.Find("head").GetComponent<UISprite>().spriteName = "" + dcInfo.headId;
    }

    /// <summary>
    /// Confirm action for the prompt box: boxType 0 does nothing, 1 opens the selection panel, and
    /// 2 opens a message box about item 40 with its confirm button wired to AskAcc.
    /// </summary>
    public void ShowBox()
    {
        if (boxType == 0)
            return;
        else if(boxType == 1)
        {
            UIManager.Instance.ActiveSelectPanel(12, 3);
        }
        else if(boxType == 2)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetPropInfo(40,GameMain.GetInstance().Me.GetNumOfProp(40));
            UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskAcc;
        }
    }

    /// <summary>
    /// Closes the box, then refuses only when zhaojianCount is exactly 58; any other count, higher
    /// ones included, sends the request.
    /// </summary>
    public void AskAcc(GameObject btn)
    {
        UnityEngine.Object.Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        if (GameMain.GetInstance().mInfo.zhaojianCount == 58)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("每日只能提升上限50次");
        }
        else
        {
            ToServer.GetInstance().AskAccelerate(12, 40);
        }
    }
}
