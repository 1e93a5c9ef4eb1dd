/*
 * Event panel: shows an event overview with its weekend date range and opens the sub-event panel
 * only on Saturday or Sunday by the local clock. Init initializes yhPanel. OnActivePanel only
 * shows hdPanel. ShowMain switches back to the overview and rewrites the date label.
 * ActiveYanHuiPanel checks isCanEnter first and shows a tip box instead when outside the window.
 */
using UnityEngine;
using System;

/// <summary>
/// 活动类
/// </summary>
public class UIMainMenu_HuoDong :UIGamePanelBase
{
    public static UIMainMenu_HuoDong Instance;
    public static GameObject huodongPanel;
    public GameObject mainPanel;                 //默认面板
    public UIGamePanelBase yhPanel;              //元宵面板

    public UILabel time;
    public GameObject hdPanel;
    void Start()
    { }
    void Update()
    { }
    public override void Init()
    {
        Instance = this;
        huodongPanel = gameObject;
        yhPanel.Init();
    }
    public override void OnActivePanel()
    {
        ShowHdPanel();
    }
    /// <summary>
    /// 显示默认界面
    /// </summary>
    public void ShowMain()
    {
        mainPanel.SetActive(true);
        yhPanel.GetComponent<UIGamePanelBase>().gameObject.SetActive(false);
        GetHuoDongTime();
    }
    /// <summary>
    /// 显示活动面板
    /// </summary>
    public void ShowHdPanel()
    {
        hdPanel.SetActive(true);
    }
    /// <summary>
    /// 获取活动时间
    /// </summary>
    public void GetHuoDongTime()
    {
        // Offset in days to this week's Saturday: Monday +5 down to Saturday 0, and Sunday -1,
        // which points back to the day before. On a Wednesday the range is the coming Saturday to
        // Sunday.
        int start = 0;
        switch (System.DateTime.Now.DayOfWeek)
        {
            case DayOfWeek.Monday:
                start = 5;
                break;
            case DayOfWeek.Tuesday:
                start = 4;
                break;
            case DayOfWeek.Wednesday:
                start = 3;
                break;
            case DayOfWeek.Thursday:
                start = 2;
                break;
            case DayOfWeek.Friday:
                start = 1;
                break;
            case DayOfWeek.Saturday:
                start = 0;
                break;
            default:
                start = -1;
                break;
        }

        DateTime startDay = System.DateTime.Now.Date.AddDays(start);
        DateTime endDay = startDay.AddDays(1);
        // Year is printed only for the start day; the end day shows month and day.
        time.text = "" + startDay.Year + "年" + startDay.Month + "月" + startDay.Day + "日 - " + endDay.Month + "月" + endDay.Day + "日";
    }
    /// <summary>
    /// 击活元宵
    /// </summary>
    public void ActiveYanHuiPanel()
    {
        if (!isCanEnter())
        {
            // The message box is activated first so that FindObjectOfType can find the UIMsgTipBox
            // to set its text.
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("未到活动时间");
            return;
        }
        mainPanel.SetActive(false);
        // The sub-panel is activated before its OnActivePanel runs.
        yhPanel.GetComponent<UIGamePanelBase>().gameObject.SetActive(true);
        yhPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }

    public bool isCanEnter()
    {
       bool rt =  false;
       // True only on Saturday or Sunday of the device's local date.
       if (System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday || System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
       {
           rt = true;
       }
       return rt;
    }
}
