/*
 * Parses one comma-separated notice string according to ps and fills the row. For ps 9 there are
 * six fields: name, DaChen id, text, highlighted value, text, time. The tiaozhan child is hidden
 * when the name is the player's own. For ps 10 there are three fields: name, type code, time. The
 * body text comes from GetStr(type). Any other ps sets only the index. Confirming the prop prompt
 * sends a challenge of type 2 against the stored name.
 */
using UnityEngine;
using System;

public class UiSlotJcGongGao : MonoBehaviour {

    public UILabel t_xh;
    public UILabel t_name;
    public UILabel t_context;
    public UILabel t_time;

    private string pName;

	void Start () {
	}
	
	void Update () {
	
	}

    public void SetInfo(int index,string str,int ps)
    {
        this.t_xh.text = ""+index;
        if(ps == 9)
        {
            string[] info = str.Split(',');
            t_name.text = "君主：" + info[0];
            pName = info[0];
            DaChen dc = GameData.GetInstance().GetDaChenInfo(false, int.Parse(info[1]));
            // [008000]…[-] is an NGUI colour tag, so info[3] renders green between the surrounding
            // fields.
            string values = ("属下名臣 " + dc.name + " " + info[2] + "[008000]" + info[3] +"[-]"+ info[4] + "名大臣");
            t_context.text = values;
            t_time.text = "时间：" + info[5];
            if (GameMain.GetInstance().Me.m_PlayerName.Equals(info[0]))
            {
                this.gameObject.transform.Find("tiaozhan").gameObject.SetActive(false);
            }
            else
            {
                this.gameObject.transform.Find("tiaozhan").gameObject.SetActive(true);
            }
        }
        else if(ps == 10)
        {
            string[] info = str.Split(',');
            t_name.text = "君主：" + info[0];
            pName = info[0];
            int type = int.Parse(info[1]);
            t_context.text = UIMainMenu_LianMeng.Instance.GetStr(type);

            t_time.text = "时间：" + info[2];
      

        }
    }
    public void ShowTip()
    {
        UIManager.Instance.ActiveMsgBox();
        FindObjectOfType<UIMsgTipBox>().SetPropInfo(51, 1);
        UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUsePropAcc;
 
    }
    public void AskUsePropAcc(GameObject btn)
    {
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskJcTiaoZhan(2, pName);
    }
}
