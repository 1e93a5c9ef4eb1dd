/*
 * Shows one system message row with a claim button. SetInfo splits a '|'-separated record into id,
 * type, content, claimed flag and time. AskGet either reports that the reward is already claimed
 * or asks the server for it by the stored id.
 */
using UnityEngine;
using System;

public class UiSlotGfMsg : MonoBehaviour
{
    public UILabel content;     //信息内容
    public UILabel shijian;     //时间
    public UIButton btn_lq;    //领取
    private int mID;           //msgId
    private int flag;          //是否领取
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void SetInfo(string info)
    {
        // Expects at least five fields; fewer make the index access throw. A '|' inside the
        // content shifts every later field.
        string[] tmp = info.Split('|');
        mID = int.Parse(tmp[0]);
        int msgType = int.Parse(tmp[1]);//1系统消息2麟德殿3等级礼包，4帝国财富，5国力，6官职提升，7妃子等级提升
        string tmpContent = tmp[2];
        flag = int.Parse(tmp[3]);//1已领取
        string tmpTime = tmp[4];

        string typeMsg=string.Empty;
        // Only types 1 and 2 get a label; any other type shows empty brackets before the content.
        if(msgType==1)
        {
            typeMsg = "系统消息";
        }
        else if(msgType==2)
        {
            typeMsg = "麟德殿";
        }

        content.text = "["+typeMsg+"] "+tmpContent;
        // Parsed with the current culture, and only year, month and day are shown.
        DateTime time = DateTime.Parse(tmpTime);
        shijian.text = "日期：" + time.Year + "年" + time.Month + "月" + time.Day + "日";
        if (flag == 1)
        {
             btn_lq.tweenTarget.GetComponent<UISprite>().spriteName="bag_gray";
             btn_lq.normalSprite = "bag_gray";
             btn_lq.pressedSprite = "bag_gray";
        }
        else
        {
            // Each call for an unclaimed message adds one to the panel's wdNum counter.
            UIMainMenu_Message.Instance.wdNum++;
            btn_lq.tweenTarget.GetComponent<UISprite>().spriteName = "bag";
            btn_lq.normalSprite = "bag";
            btn_lq.pressedSprite = "bag";
        }
    }

    public void AskGet()
    {
        if (flag == 1)
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("已领取");
        }
        else
        {
            ToServer.GetInstance().AskGetSysMsgItem(mID);

        }
    }


}
