/*
 * Builds a month calendar as a 42-cell grid by cloning a template cell, then labels each cell with
 * its day number and hides cells that fall outside the month. Start chooses the date (today when
 * _year is zero or less, otherwise the one built from _year, _month and _day). Start then calls
 * createItem and setInfoToItem in that order, because labelling walks the list that createItem
 * fills and reads the year and month of date. Each cell shows its number through a UILabel child
 * if it has one, else through a UI Text child.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class Ugui_Calendar : MonoBehaviour
{
    public GameObject prentP;
    public GameObject item;
    public int _year;
    public int _month;
    public int _day;

    private DateTime date;
    private List<GameObject> itemList;
    private void createItem()
    {
        itemList = new List<GameObject>();
        // 42 cells give six rows of seven, which fits any month: a 31-day month whose first day
        // falls on a Saturday (offset 6) needs 37 cells.
        for (int i = 0; i < 42; i++)
        {
            GameObject obj = Instantiate(item, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            // Clones share the template's parent so they land in the same layout, and they copy
            // its local scale so they match it in size.
            obj.transform.parent = item.transform.parent;
            obj.transform.localScale = item.transform.localScale;
            itemList.Add(obj);
        }
    }

    private void setInfoToItem()
    {
        // DayOfWeek counts Sunday as 0, so start is the number of leading blank cells in a
        // Sunday-first grid: a month beginning on Wednesday gives start 3.
        int start = (int)new DateTime(date.Year, date.Month, 1).DayOfWeek;
        int daysOfMonth = getDaysOfMonth(date.Month, date.Year);
        int lastDaysOfMonth = getDaysOfMonth(_month == 1 ? 12 : _month - 1, _month == 1 ? _year - 1 : _year);
        Array array = itemList.ToArray();
        for (int i = 0; i < 42; i++)
        {
            GameObject item = array.GetValue(i) as GameObject;
            int day = 0;
            if (i < start)
            {
                day = 0;
            }
            else if (i - start + 1 > daysOfMonth)
            {
                day = 0;
            }
            else
            {

                // With start 3 in a 30-day month, cell 3 shows 1 and cell 32 shows 30, while cell
                // 33 would give 31, which exceeds 30, so it takes the branch above and gets day 0.
                day = i - start + 1;
            }
            item.name = string.Empty + day;
            Text mText = null;
            UILabel mTextPro = item.GetComponentInChildren<UILabel>();
            if (!mTextPro)
            {
               mText = item.GetComponentInChildren<Text>();
               mText.text = day + (string.Empty);
            }
            else if (mTextPro)
            {
                mTextPro.text = day + (string.Empty);
            }
            if (day == _day)
            {
                Image mbg = item.GetComponentInChildren<Image>();
            }
            // Blank cells are deactivated, not removed, so itemList always keeps all 42 objects in
            // grid order.
            if (day == 0)
            {
                item.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Returns 0 for a month outside 1 to 12. For February, a year divisible by 400 gets 29 days, a
    /// year divisible by 100 but not by 400 gets 28, and any other year divisible by 4 gets 29.
    /// </summary>
    private int getDaysOfMonth(int mm, int yy)
    {
        if (mm <= 0 || mm > 12)
            return 0;

        switch (mm)
        {
            case 1:
            case 3://mar
            case 5://may
            case 7://july
            case 8://auguest
            case 10:
            case 12:
                return 31;

            case 2:
                if (yy % 400 == 0 || (yy % 100 != 0 && yy % 4 == 0))
                    return 29;
                else
                    return 28;

            default:
                return 30;
        }
    }
    // Use this for initialization
    void Start()
    {
        // Values of _year, _month and _day above zero must form a real date, or the DateTime
        // constructor throws and the grid is never built.
        if (_year <= 0)
        {
            date = DateTime.Now;
        }
        else
        {
            date = new DateTime(_year, _month, _day);
        }

        createItem();
        setInfoToItem();
        Debug.Log(date);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
