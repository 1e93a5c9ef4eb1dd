/*
 * Leaderboard panel: on activation it rebuilds the ranking rows from GameMain's m_PangDanInfo and
 * starts a countdown to the end of the day, paired with the days left in the month. Update ticks
 * the countdown once per second while it is above zero. It rewrites the label with GetTimeStr,
 * prefixed by the day count when any days remain. UpdateList reuses existing rows, clones more
 * from m_template when the list grows and hides the extras when it shrinks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIHG_THD_BangDan : UIGamePanelBase
{
    public static UIHG_THD_BangDan Instance;
    public static GameObject bdPanel;
    public UILabel lab_djs;

    public GameObject m_template;
    private List<GameObject> m_objs;
    int startTime;//倒计时
    int days;
    /// <summary>
    /// Frame-time accumulator; each whole second removed from it takes one off startTime.
    /// </summary>
    float cont;//倒计时　计时器
    public UIHG_THD_BangDan()
    {
        
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (startTime > 0)
        {
            cont += Time.deltaTime;
            if (cont >= 1.0f)//倒计时时间
            {
                cont--;
                startTime--;//倒计时时间
            }
            // When the countdown reaches zero, nothing is redrawn, so the label keeps its last
            // text.
            if (startTime > 0)
            {
                string tempTime = GameMain.GetInstance().GetTimeStr(startTime);
                  
                if (days > 0)
                {
                    lab_djs.text = days + "天" + tempTime;
                }
                else
                {
                    lab_djs.text = tempTime;
                }
            }
        }
    }

    public override void Init()
    {
        Instance = this;

        bdPanel = this.gameObject;

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        UpdateList();
        SetTimeInfo();
    }

    /// <summary>
    /// 设置时间信息
    /// </summary>
    void SetTimeInfo()
    {
        int curM = System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month);
        print("ddd   "+curM);
        // Days left after today: a 31-day month on the 28th gives 3.
        days = curM - System.DateTime.Now.Day;

        int hour = System.DateTime.Now.Hour;
        int fen = System.DateTime.Now.Minute;
        int miao = System.DateTime.Now.Second;
        int tempFen = hour * 60 + fen;
        // Seconds to midnight as computed here: at 22:00:00, tempFen is 1320 and startTime is 120
        // * 60 + 60 = 7260.
        startTime = (24 * 60 - tempFen) * 60 + (60 - miao);
    }

    public void UpdateList()
    {
        m_template.SetActive(false);
        // Minus one excludes the template, which sits under the same parent as the rows.
        int childCount = m_template.transform.parent.childCount - 1;

        if (childCount <= GameMain.GetInstance().m_PangDanInfo.Count)
        {
            for (int i = 0; i < childCount; i++)
            {
                // Rows get rank i + 1, so the first entry is rank 1.
                m_objs[i].GetComponent<UiSlotPdOfTHD>().SetInfo(15, i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = childCount; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                GameObject go = UIManager.Instance.AddItem2Grid(m_template, true);
                go.gameObject.name = string.Empty + (i + 1);
                go.GetComponent<UiSlotPdOfTHD>().SetInfo(15, i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objs.Add(go);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotPdOfTHD>().SetInfo(15, i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().m_PangDanInfo.Count; i < childCount; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
    }
}
