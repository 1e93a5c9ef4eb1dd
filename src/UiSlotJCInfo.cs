/*
 * Fills one log row with an index, the player's name and score, and the sender's DaChen name. The
 * message and score text depend on type: 1 shows +2, anything else +0. The time is shown relative
 * to now. Only month and day are compared: a positive month difference gives "N月前", otherwise a
 * positive day difference gives "N天前", otherwise "今天". For example, 03-10 against today 03-12
 * gives "2天前".
 */
using UnityEngine;
using System;

public class UiSlotJCInfo : MonoBehaviour {

    public UILabel xuhao;
    public UILabel player_name;
    public UILabel jcInfo;
    public UILabel time;
    public UILabel result;

	void Start () {
	}
	
	void Update () {
	
	}

    public void SetInfo(int type,int xh,jiaoChaoInfo mInfo)
    {
        this.xuhao.text = "" + xh;
        this.player_name.text = mInfo.player_name + "(分数:"+ mInfo.player_jifen +")";
        DaChen dc = GameData.GetInstance().GetDaChenInfo(false,mInfo.player_dcID);
        if(type == 1)
        {
            this.jcInfo.text = "派遣"+ dc.name+"前来挑衅，被我方大臣数落而回。";
            this.result.text = "对战信息：分数+2";
        }
        else
        {
            this.jcInfo.text = "派遣" + dc.name + "前来挑衅，我方大臣数落而回。";
            this.result.text = "对战信息：分数+0";
        }
        DateTime dt = System.DateTime.Parse(mInfo.time);
        int oldMonth = dt.Month;
        int oldDay = dt.Day;
        int nowMonth = DateTime.Now.Month;
        int nowDay = DateTime.Now.Day;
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
        else
        {
            this.time.text = "今天";
        }
    }
}
