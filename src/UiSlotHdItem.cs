/*
 * Shows one event gift pack with its items and a countdown to its end, and sends the purchase
 * request. SetInfo fills the items, computes the seconds left from endTime and resets the
 * countdown state. Update counts delt down once per second and closes the offer when it reaches
 * zero. After that, AskBuy shows a message instead of buying.
 */
using UnityEngine;
using System;

public class UiSlotHdItem : MonoBehaviour
{
    public UILabel m_name;      //活动名称
    public UILabel m_price;     //价格
    public UISprite[] m_icons;  //物品图标
    public UILabel[] m_nums;    //物品数量
    public UILabel hdTime;      //活动时间
    public UILabel lab_time;    //活动时间标签
    private int lbID;           //活动礼包ID
    private int delt;           //活动倒计时
    private float cont;
    private bool isCan = true;    //活动是否结束
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    // cont collects frame time, and each whole second takes one off delt while the leftover
	    // fraction is kept. A delt of zero or less from SetInfo skips this block, so isCan keeps
	    // the true value SetInfo gave it.
	    if(delt>0)
	    {
		    cont+=Time.deltaTime;
            if (cont >= 1)
            {
               cont -= 1;
               delt--;
            }
            if (delt == 0)
            {
                isCan = false;
                cont = 0;
                lab_time.text = "此活动已结束";
                hdTime.gameObject.SetActive(false);
            }
            else
            {
                lab_time.text = "距结束时间：";
                hdTime.text = GameMain.GetInstance().GetTimeStr(delt);
            }
        }
       
	}
    public void SetInfo(HdLiBao mInfo)
    {
        lbID= mInfo.id;
        m_name.text = mInfo.lbName;
        m_price.text = "" + mInfo.price ;
        for (int i = 0; i < m_icons.Length; i++)
        {
            m_icons[i].gameObject.SetActive(false);
        }
        // itemId and itemNum are parallel comma lists. More entries than m_icons or m_nums throws
        // an index error.
        string[] iteIds = mInfo.itemId.Split(',');
        string[] iteNums = mInfo.itemNum.Split(',');

        for (int i = 0; i < iteIds.Length; i++)
        {
            int itemId = int.Parse(iteIds[i]);
            // Ids 201 to 216 use the id itself as the sprite name; any other id goes through the
            // item table.
            if (itemId > 200 && itemId<=216)
            {
                m_icons[i].spriteName = "" + iteIds[i];
            }
            else
            {
                ItemInfo info = GameData.GetInstance().GetItemInfo(itemId);
                m_icons[i].spriteName = "" + info.iconId;
            }


            m_nums[i].text = iteNums[i];
            // The icon object is named by item id, so ShowDetail can parse it back.
            m_icons[i].gameObject.name = iteIds[i];
            m_icons[i].gameObject.SetActive(true);
        }
        DateTime end = DateTime.Parse(mInfo.endTime);
        DateTime now = DateTime.Now;
        // Seconds left, truncated and measured against local time. For example, an end 90.7
        // seconds away gives 90.
        delt = (int)(end - now).TotalSeconds;
        isCan = true;
        cont = 0;
        hdTime.gameObject.SetActive(true);
    }

    public void ShowDetail(GameObject btn)
    {
        UIManager.Instance.ActiveItemDetailTip(int.Parse(btn.name));
    }

    public void AskBuy()
    {
        if (isCan)
        {
            // targetID is set on the gift pack panel before the request is sent.
            UISC_HuoDongLiBao.Instance.targetID = lbID;
            ToServer.GetInstance().AskBuyHuoDongLiBao(lbID);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("活动已结束");
        }
    }
}
