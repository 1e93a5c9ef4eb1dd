/*
 * Drives a month-grid date picker on a UI panel. Start looks up the child controls, wires their
 * click handlers, clones one template cell into a 42-cell grid and shows the current month. Each
 * paging or reset handler changes _dateTime and then calls CreateCalendar, which redraws the grid
 * from it. UpdateCalendar marks cells whose day number matches the given date strings. BtnOkClick
 * builds a DateTime from the year label, the month label and the toggled cell, hides the panel and
 * passes the date to callBack; the shared cell list and labels mean Start must run before any
 * other method.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;


public class Calendar : MonoBehaviour
{
    /// <summary>
    /// 42 cells are six rows of seven; a month needs at most 37 of them (a six-cell offset plus 31
    /// days).
    /// </summary>
    private const int _totalDateNum = 42;

    private GameObject _dateObj;
    private UILabel _yearNumLabel;
    private UILabel _monthNumLabel;
    /// <summary>
    /// Cells are kept in grid order: index i sits at column i % 7 and row i / 7, and index 0 is the
    /// template Item1 itself.
    /// </summary>
    private List<GameObject> _dateItems;

    private int _year;
    private int _month;
    private int _day;

    /// <summary>
    /// Only the year and month of this value decide which month the grid shows. Its day is carried
    /// through paging and is the default day in BtnOkClick.
    /// </summary>
    private DateTime _dateTime;
    /// <summary>
    /// Invoked by BtnOkClick with the confirmed date; when it is null, nothing is notified.
    /// </summary>
    public Action<DateTime> callBack;


    //得到当前日历日期结果
    public DateTime DateResult
    {
        // After OK this holds the confirmed date; otherwise it is the date whose month is on view,
        // or the current time after closing with BtnX.
        get { return _dateTime; }
    }

    void Start()
    {
        _dateItems = new List<GameObject>();

        //年年翻页
        var yearPageObj = gameObject.transform.FindChild("YearPageCtrl").gameObject;
        _yearNumLabel = yearPageObj.transform.FindChild("Num").gameObject.GetComponent<UILabel>();
        yearPageObj.SetActive(false);
        var yearPageBtnHome = yearPageObj.transform.FindChild("Home").gameObject;
        UIEventListener.Get(yearPageBtnHome).onClick = YearPageClick;
        yearPageObj.SetActive(false);
        var yearPageBtnEnd = yearPageObj.transform.FindChild("End").gameObject;
        UIEventListener.Get(yearPageBtnEnd).onClick = YearPageClick;
        yearPageBtnEnd.SetActive(false);
        var yearPageBtnPrev = yearPageObj.transform.FindChild("Prev").gameObject;
        UIEventListener.Get(yearPageBtnPrev).onClick = YearPageClick;
        yearPageBtnPrev.SetActive(false);
        var yearPageBtnNext = yearPageObj.transform.FindChild("Next").gameObject;
        UIEventListener.Get(yearPageBtnNext).onClick = YearPageClick;
        yearPageBtnNext.SetActive(false);

        //月月翻页
        var monthPageObj = gameObject.transform.FindChild("MonthPageCtrl").gameObject;
        _monthNumLabel = monthPageObj.transform.FindChild("Num").gameObject.GetComponent<UILabel>();
        monthPageObj.SetActive(false);
        var monthPageBtnHome = monthPageObj.transform.FindChild("Home").gameObject;
        UIEventListener.Get(monthPageBtnHome).onClick = MonthPageClick;
        monthPageBtnHome.SetActive(false);
        var monthPageBtnEnd = monthPageObj.transform.FindChild("End").gameObject;
        UIEventListener.Get(monthPageBtnEnd).onClick = MonthPageClick;
        monthPageBtnEnd.SetActive(false);
        var monthPageBtnPrev = monthPageObj.transform.FindChild("Prev").gameObject;
        UIEventListener.Get(monthPageBtnPrev).onClick = MonthPageClick;
        monthPageBtnPrev.SetActive(false);
        var monthPageBtnNext = monthPageObj.transform.FindChild("Next").gameObject;
        UIEventListener.Get(monthPageBtnNext).onClick = MonthPageClick;
        monthPageBtnNext.SetActive(false);


        //回到今天
        var btnResetObj = gameObject.transform.FindChild("BtnReset").gameObject;
        UIEventListener.Get(btnResetObj).onClick = BtnResetClick;
        btnResetObj.SetActive(false);
        //关闭
        var btnXObj = gameObject.transform.FindChild("BtnX").gameObject;
        UIEventListener.Get(btnXObj).onClick = BtnXClick;
        btnXObj.SetActive(false);
        //确定
        var btnOkObj = gameObject.transform.FindChild("BtnOk").gameObject;
        UIEventListener.Get(btnOkObj).onClick = BtnOkClick;
        btnOkObj.SetActive(false);

        _dateObj = gameObject.transform.FindChild("Dates").gameObject;
        var oldDateItem = _dateObj.transform.FindChild("Item1").gameObject;

        //位置
        var pos = oldDateItem.transform.localPosition;
        _dateItems.Clear();
        _dateItems.Add(oldDateItem);
        // Starts at 1 because the template is already cell 0, so the list ends with 42 cells.
        for (int i = 1; i < _totalDateNum; i++)
        {
            GameObject newDateItem = Instantiate(oldDateItem) as GameObject;
            newDateItem.name = "Item" + (i + 1);
            newDateItem.transform.parent = _dateObj.transform;
            newDateItem.transform.localScale = Vector3.one;
            newDateItem.transform.localRotation = Quaternion.identity;
            // The column offset is (i % 7) * 52 and the row offset is (i / 7) * 42; e.g. i = 8
            // gives column 1, row 1, so x = pos.x + 52 and y = pos.y - 42.
            newDateItem.transform.localPosition = new Vector3(((i) % 7) * 52 + pos.x,
                                                                pos.y - ((int)(i / 7)) * _totalDateNum, pos.z);
            // Clones start with their Btn marker hidden; UpdateCalendar turns it back on for
            // matching days.
            newDateItem.transform.Find("Btn").gameObject.SetActive(false);
            _dateItems.Add(newDateItem);
        }

        _dateTime = DateTime.Now;

        CreateCalendar();
    }

    /// <summary>
    /// 构建日历
    /// </summary>
    private void CreateCalendar()
    {
        //构建日历,自动根据时间构建
        DateTime dtTemp = _dateTime.AddDays(-(_dateTime.Day - 1));
        // dtTemp is the first of the shown month (e.g. the 17th minus 16 days). Its weekday, with
        // Sunday = 0, is the number of leading cells left empty.
        int iShowIndex = GetDays(dtTemp.DayOfWeek);

        int num = 0;
        for (int i = 0; i < _totalDateNum; i++)
        {
            //每个框框上的文本对象
            UILabel numLabel = _dateItems[i].transform.FindChild("Num").gameObject.GetComponent<UILabel>();

            // Every cell is hidden first, so cells before the month's start and after its end stay
            // hidden; their old label text is left in place.
            _dateItems[i].SetActive(false);

            if (i >= iShowIndex)
            {
                // num counts the days placed so far. Once dtTemp plus num rolls into the next
                // month, no later cell is shown; e.g. a 31-day month starting on Saturday fills
                // cells 6 through 36.
                if (dtTemp.AddDays(num).Month == dtTemp.Month)
                {
                    _dateItems[i].SetActive(true);
                    numLabel.text = (num + 1).ToString();
                    num++;
                }
            }
        }

        //年日文本框
        _yearNumLabel.text = _dateTime.Year.ToString();
        _monthNumLabel.text = _dateTime.Month.ToString();
    }




    public void UpdateCalendar(List<string> list)
    {
        if (list.Count == 0)
        {
            return;
        }

        for (int i = 0; i < list.Count; i++)
        {
            // DateTime.Parse uses the current culture and throws FormatException on an unparseable
            // string.
            DateTime dateTime = DateTime.Parse(list[i]);
            for (int j = 0; j < _totalDateNum; j++)
            {
                int day = 0;
                // Hidden cells keep day = 0, so their stale label text is never matched.
                if (_dateItems[j].activeSelf)
                {
                    UILabel numLabel = _dateItems[j].transform.FindChild("Num").gameObject.GetComponent<UILabel>();
                    day = int.Parse(numLabel.text);
                }

                //对比时间
                if (day != 0 && day == dateTime.Day)
                {
                    // Only the day number is compared, so a date from another month or year still
                    // marks the cell with that day. The break stops at the first match, which is
                    // the only active cell with that number.
                    _dateItems[j].transform.FindChild("Btn").gameObject.SetActive(true);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns the column of a weekday in a Sunday-first week, from Sunday 0 to Saturday 6; default
    /// is reached only for values outside the enum.
    /// </summary>
    private int GetDays(DayOfWeek day)
    {
        switch (day)
        {
            case DayOfWeek.Monday:
                {
                    return 1;
                }
            case DayOfWeek.Tuesday:
                {
                    return 2;
                }
            case DayOfWeek.Wednesday:
                {
                    return 3;
                }
            case DayOfWeek.Thursday:
                {
                    return 4;
                }
            case DayOfWeek.Friday:
                {
                    return 5;
                }
            case DayOfWeek.Saturday:
                {
                    return 6;
                }
            case DayOfWeek.Sunday:
                {
                    return 0;
                }
            default:
                {
                    return 0;
                }
        }
    }



    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="obj"></param>
    public void DateOnclick(GameObject obj)
    {
        // obj is a cell's label, and its sibling Btn is the cell's marker. The request is sent
        // only when the clicked number equals today's day of the month and the cell is unmarked;
        // the month and year are not checked.
        int curDay = DateTime.Now.Day;                                  //今天
        int chooseDay = int.Parse(obj.GetComponent<UILabel>().text);    //被选中的

        var btn = obj.transform.parent.Find("Btn").gameObject;

        if (chooseDay == curDay && !btn.activeSelf)
        {
            ToServer.GetInstance().AskQianDao();
        }
    }

    //年的翻页
    private void YearPageClick(GameObject obj)
    {
        // Only Prev and Next change the year; any other button name just redraws. AddYears on 29
        // February lands on 28 February.
        if ("Prev" == obj.name)
        {
            _dateTime = _dateTime.AddYears(-1);
        }
        else if ("Next" == obj.name)
        {
            _dateTime = _dateTime.AddYears(1);
        }

        CreateCalendar();
    }

    //月的翻页
    private void MonthPageClick(GameObject obj)
    {
        if ("Prev" == obj.name)
        {
            _dateTime = _dateTime.AddMonths(-1);
        }
        else if ("Next" == obj.name)
        {
            _dateTime = _dateTime.AddMonths(1);
        }
        else if ("Home" == obj.name)
        {
            // Home moves to January and End to December of the same year; e.g. month 5 becomes
            // AddMonths(-4) = 1 or AddMonths(7) = 12. AddMonths clamps the day, so 31 January plus
            // one month is the last day of February.
            _dateTime = _dateTime.AddMonths(-(_dateTime.Month - 1));
        }
        else if ("End" == obj.name)
        {
            _dateTime = _dateTime.AddMonths(12 - _dateTime.Month);
        }

        CreateCalendar();
    }

    //回到今天
    private void BtnResetClick(GameObject obj)
    {
        _dateTime = DateTime.Now;

        CreateCalendar();
    }

    //关闭
    private void BtnXClick(GameObject obj)
    {
        // The view date is reset without a redraw, so the grid keeps showing the last viewed month
        // until CreateCalendar runs again.
        _dateTime = DateTime.Now;

        gameObject.SetActive(false);
    }

    //确定
    private void BtnOkClick(GameObject obj)
    {
        // Falls back to the day of _dateTime when no cell's toggle is on; otherwise the first
        // toggled cell in grid order gives the day.
        int nowDay = _dateTime.Day;
        for (int i = 0; i < _totalDateNum; i++)
        {
            var btn = _dateItems[i].transform.FindChild("Btn").gameObject;
            var toggle = btn.GetComponent<UIToggle>();
            if (toggle.value)
            {
                var numLabel = _dateItems[i].transform.FindChild("Num").gameObject.GetComponent<UILabel>();
                nowDay = int.Parse(numLabel.text);
                break;
            }
        }

        // Pads the month and day to two digits; e.g. year label "Y", month label "3" and day 7
        // give "Y-03-07", which DateTime.Parse then reads back.
        string time = string.Format("{0}-{1}-{2}", _yearNumLabel.text, int.Parse(_monthNumLabel.text).ToString("d2"), nowDay.ToString("d2"));

        _dateTime = DateTime.Parse(time);

        gameObject.SetActive(false);

        // The panel is already hidden when callBack runs.
        if (callBack != null)
        {
            callBack(_dateTime);
        }
    }

}
