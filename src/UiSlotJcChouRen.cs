/*
 * Fills one row with index, name, score, npValue and a relative time computed by the same
 * month-then-day comparison as the other log rows. SetInfo keeps the player name in pName. ShowTip
 * opens a prop prompt (51, 1) and wires its confirm button to AskUsePropAcc. That handler closes
 * the box and sends a challenge of type 3 against pName.
 */
using UnityEngine;
using System;

public class UiSlotJcChouRen : MonoBehaviour {

    public UILabel xuhao;
    public UILabel player_name;
    public UILabel fenshu;
    public UILabel time;
    public UILabel npValue;

    /// <summary>
    /// Filled by SetInfo; AskUsePropAcc needs it, so SetInfo must run first.
    /// </summary>
    private string pName;

	void Start () {
	}
	
	void Update () {
	
	}
    public void SetInfo(int type, int xh, jiaoChaoInfo mInfo)
    {
        this.xuhao.text = "" + xh;
        this.pName = mInfo.player_name;
        this.player_name.text = mInfo.player_name;
        this.fenshu.text = "分数：" + mInfo.player_jifen;
        this.npValue.text = "国力：" + mInfo.npValue;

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

    public void ShowTip()
    {
        UIManager.Instance.ActiveMsgBox();
        FindObjectOfType<UIMsgTipBox>().SetPropInfo(51,1);
        UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUsePropAcc;
 
    }

    public void AskUsePropAcc(GameObject btn)
    {
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskJcTiaoZhan(3, pName);

    }
}
