/*
 * Exchange panel with a timed refresh: activation requests the item list with argument 15 and
 * starts a countdown to the next 9:00 or 21:00 boundary. Update ticks the countdown each second,
 * shows it as HH:MM:SS, and requests the list again in the frame it reaches zero. UpdateList draws
 * whatever m_InfoList holds into reusable row objects and shows the refresh button only while
 * refresh uses remain. ShowShuaXinTip asks for confirmation in a message box, and AskShuaXin sends
 * the refresh request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIHG_THD_DuiHuan : UIGamePanelBase
{
    public static UIHG_THD_DuiHuan Instance;
    public static GameObject dhPanel;

    [HideInInspector]
    public List<ThreeData> m_InfoList;
    List<GameObject> m_objs;
    public GameObject m_template;
    public GameObject btn_sx;
    public GameObject sx_tip;

    public UILabel tip_time;

    int startTime;//倒计时
    float cont;//倒计时　计时器
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Zero means idle. The frame in which a tick brings the countdown to zero takes the else
        // branch once, and later frames skip the block.
        if (startTime != 0)
        {
            cont += Time.deltaTime;
            if (cont >= 1.0f)//倒计时时间
            {
                cont--;
                startTime--;//倒计时时间
            }
            if (startTime > 0)
            {
                // Splits seconds into hours, minutes and seconds: 3725 gives 1 hour with a
                // remainder of 125, so 2 minutes and 5 seconds, shown as "01:02:05".
                int tempHour = startTime / (60 * 60);//获取时
                int overHour = startTime % (60 * 60);//余数 （获取除去时之后剩余的时间）
                int overMin = overHour % 60;  //(获取秒)
                int tempMin = overHour / 60;  //(获取分)
               

                string curH = string.Empty;
                string curM = string.Empty;
                string pH = string.Empty;

                if (tempHour < 10)
                {
                    curH = "0";
                }
                else
                {
                    curH = string.Empty;
                }
                if (tempMin < 10)
                {
                    pH = ":0";
                }
                else
                {
                    pH = ":";
                }
                if (overMin < 10)
                {
                    curM = ":0";
                }
                else
                {
                    curM = ":";
                }

                tip_time.text = string.Empty + curH + tempHour + pH + tempMin + curM + overMin;
            }
            else
            {
                ToServer.GetInstance().AskExtractItem(15);
            }
        }
    }

    public override void Init()
    {
        Instance = this;
        dhPanel = this.gameObject;

        m_InfoList = new List<ThreeData>();
        m_objs = new List<GameObject>();

    }

    public override void OnActivePanel()
    {
        ToServer.GetInstance().AskExtractItem(15);

        int hour = System.DateTime.Now.Hour;
        int fen = System.DateTime.Now.Minute;
        int miao = System.DateTime.Now.Second;
        m_template.SetActive(false);
        int tempFen = hour * 60 + fen;

        // The three ranges cover every hour, so startTime is always set. The target is 21:00
        // during the day, 9:00 the next morning in the evening (33 * 60 minutes counted from
        // today's midnight), and 9:00 today after midnight. At 22:30:15, tempFen is 1350 and
        // startTime is (1980 - 1350) * 60 + 45 = 37845.
        if (hour >= 9 && hour < 21)
        {
            startTime = (21 * 60 - tempFen) * 60 + (60 - miao);
        }
        else if (hour >= 21 && hour <= 23)
        {
            startTime = (33 * 60 - tempFen) * 60 + (60 - miao);
        }
        else if (hour >= 0 && hour < 9)
        {
            startTime = (9 * 60 - tempFen) * 60 + (60 - miao);
        }
    }

    public void UpdateList()
    {       
        m_template.SetActive(false);
        // Minus one excludes the template from the row count.
        int childCount = m_template.transform.parent.childCount - 1;

        // With more entries than rows, the existing rows are refilled and one row is cloned per
        // extra entry, named by its 1-based position.
        if (childCount <= m_InfoList.Count)
        {
            for (int i = 0; i < childCount; i++)
            {
                m_objs[i].GetComponent<UiSlotDuiHuan>().SetInfo(i + 1, m_InfoList[i].m_First, m_InfoList[i].m_Second, m_InfoList[i].m_third);
                m_objs[i].SetActive(true);
            }
            for (int i = childCount; i < m_InfoList.Count; i++)
            {
                GameObject go = UIManager.Instance.AddItem2Grid(m_template, true);
                go.gameObject.name = string.Empty + (i + 1);
                go.GetComponent<UiSlotDuiHuan>().SetInfo(i + 1, m_InfoList[i].m_First, m_InfoList[i].m_Second, m_InfoList[i].m_third);
                m_objs.Add(go);
            }
        }
        else
        {
            for (int i = 0; i < m_InfoList.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotDuiHuan>().SetInfo(i + 1, m_InfoList[i].m_First, m_InfoList[i].m_Second, m_InfoList[i].m_third);
                m_objs[i].SetActive(true);
            }

            // Rows beyond the list are hidden rather than destroyed, so a longer list can reuse
            // them.
            for (int i = m_InfoList.Count; i < childCount; i++)
            {
                m_objs[i].SetActive(false);

            }
        }

        // With no refreshes left, the refresh button is replaced by the tip.
        if (GameMain.GetInstance().Me.m_shuaxiCount == 0)
        {
            btn_sx.SetActive(false);
            sx_tip.SetActive(true);
        }
        else
        {
            btn_sx.SetActive(true);
            sx_tip.SetActive(false);
        }
    }

    /// <summary>
    /// 显示刷新提示
    /// </summary>
    public void ShowShuaXinTip()
    {
        string tempStr = "是否花费2元宝刷新兑换列表?\n\n剩余刷新次数：" + GameMain.GetInstance().Me.m_shuaxiCount;
        UIManager.Instance.ActiveMsgBox();
        UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetDriectInfo(tempStr, AskShuaXin);
    }
    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="btn"></param>
    void AskShuaXin(GameObject btn)
    {
        // Removes the confirmation box before sending the refresh request with argument 15.
        Destroy(UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().gameObject);

        ToServer.GetInstance().AskShuaXin(15);
    }
}
