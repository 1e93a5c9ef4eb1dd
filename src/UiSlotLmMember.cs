/*
 * Fills one alliance member row with name and role, guoli, contribution, today's build type and
 * last-active time. It keeps the member for AskUpdatePosition, which passes it to the member panel
 * before opening the position panel.
 */
using UnityEngine;
using System;
public class UiSlotLmMember : MonoBehaviour {

    public UILabel m_name;
    public UILabel guoli;
    public UILabel gongxianzhi;
    public UILabel time;
    public UILabel todayJs;
    public GameObject btn_update;
    private lmMemberInfo myInfo;
	void Start () {
	
	}
	
	void Update () {
	
	}
    public void SetInfo(lmMemberInfo mInfo)
    {
        myInfo = mInfo;
        string posiStr = string.Empty;
        btn_update.SetActive(false);
        // The position button appears only on non-leader rows, and only when the viewer's own
        // position is 1.
        if(mInfo.position!= 1 )
        {
            if (UILM_MainPanel.Instance.selfInfo.position == 1)
            {
                btn_update.SetActive(true);
            }
        }
        if (mInfo.position == 1)
        {
            posiStr = "盟主";
        }
        else if (mInfo.position == 2)
        {
            posiStr = "副盟主";
        }
        else if (mInfo.position == 4)
        {

            posiStr = "精英";
        }
        else
        {
            posiStr = "成员";
        }
        this.m_name.text = mInfo.memName +"("+ posiStr +")";
        this.gongxianzhi.text = "" + mInfo.contribution;
        this.guoli.text = "" + mInfo.NPValue;
        if (mInfo.jiansheType == 1)
        {
            this.todayJs.text = "低级建设";
        }
        else if (mInfo.jiansheType == 2)
        {
            this.todayJs.text = "中级建设";
        }
        else if (mInfo.jiansheType == 3)
        {
            this.todayJs.text = "高级建设";
        }
        else if (mInfo.jiansheType == 4 || mInfo.jiansheType == 5)
        {
            this.todayJs.text = "道具建设";
        }
        else
        {
            this.todayJs.text = "无";
        }
        // An empty time shows "无" instead of being parsed.
        if (!string.Empty.Equals(mInfo.time))
        {
            DateTime dt = System.DateTime.Parse(mInfo.time);
            int oldMonth = dt.Month;
            int oldDay = dt.Day;
            int oldHour = dt.Hour;
            int oldMinute = dt.Minute;
            int nowMonth = DateTime.Now.Month;
            int nowDay = DateTime.Now.Day;
            int nowHour = DateTime.Now.Hour;
            int nowMinute = DateTime.Now.Minute;
            // Uses the coarsest positive difference among month, day, hour and minute. For
            // example, 10:05 against 12:01 on the same day gives "2小时前". If every difference is
            // zero or less, the row shows "刚刚".
            if (nowMonth - oldMonth > 0)
            {
                int value = nowMonth - oldMonth;
                this.time.text = value + "月前";
            }
            else if (nowDay - oldDay > 0)
            {
                int value = nowDay - oldDay;
                this.time.text = value + "天前";
            }
            else if (nowHour - oldHour > 0)
            {
                int value = nowHour - oldHour;
                this.time.text = value + "小时前";
            }
            else if(nowMinute - oldMinute > 0) 
            {
                int value = nowMinute - oldMinute;
                this.time.text = value + "分钟前";
            }
            else
            {
                this.time.text = "刚刚";
            }
        }
        else
        {
            this.time.text = "无";
        }
        
    }

    public void AskUpdatePosition()
    {
        UILM_MemberPanel.Instance.targetObj = myInfo;
        UILM_MemberPanel.Instance.ActiveZhiWeiPanel();

    }



}
