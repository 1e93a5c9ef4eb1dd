/*
 * Shows one entry of the contribution exchange list and sends the exchange request when its button
 * is pressed. SetInfo fills the name and icon from the item table. It then picks the unlocked or
 * the locked layout by the alliance level in UILM_MainPanel. It also stores the cost and remaining
 * count that AskDuiHuan checks later, so SetInfo must run before the button is used.
 */
using UnityEngine;

public class UiSlotDuiHuanOfItem : MonoBehaviour
{
    public UILabel prop_name;            //道具名称
    public UILabel consume;              //道具消耗积分    
    public UISprite icon;                //道具图标
    public UILabel count;                //可兑换次数
    public GameObject lab_consume;       //消耗积分label
    public UILabel lab_limit;            //联盟限制等级
    public GameObject btn_dh;           //兑换按钮
    private int dhPoint;                  //兑换积分
    private int dhCount;                  //可兑换次数
    private int dhLimit;                  //兑换所需等级
    private int propID;                  //道具ID

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetInfo(int id, int jifen, int num,int limit)
    {
        propID = id;
        ItemInfo info = GameData.GetInstance().GetItemInfo(id);
        prop_name.text = info.name;
        icon.spriteName = ""+info.iconId;

        // The entry unlocks when the alliance level reaches limit. With level 5 and limit 5 the
        // count, cost and button are shown. With level 4 the cost widgets and button are hidden
        // and lab_limit reads "联盟5级解锁".
        if (UILM_MainPanel.Instance.myLm.level >= limit)
        {
            count.text = "" + num;
            consume.text = "" + jifen + "贡献";
            count.transform.parent.gameObject.SetActive(true);
            consume.gameObject.SetActive(true);
            lab_consume.SetActive(true);
            lab_limit.gameObject.SetActive(false);
            btn_dh.SetActive(true);
        }
        else
        {
            lab_limit.text = "联盟"+limit+"级解锁";
            lab_limit.gameObject.SetActive(true);
            lab_consume.SetActive(false);
            count.transform.parent.gameObject.SetActive(false);
            consume.gameObject.SetActive(false);
            btn_dh.SetActive(false);
        }
        dhLimit = limit;
        dhCount = num;
        dhPoint = jifen;
    }

    /************************************************************************/
    /* 兑换判断                                                             */
    /************************************************************************/

    public void AskDuiHuan(GameObject btn)
    {
        // Checks run in order: a used-up count is reported first, then contribution is compared
        // with dhPoint. No alliance level check happens here; SetInfo hides btn_dh while the entry
        // is locked.
        int contribution = UILM_MainPanel.Instance.selfInfo.contribution;
        if (dhCount <= 0)
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("兑换次数已用完");
            return;
        }

        if (contribution >= dhPoint)
        {
            // Sends the fixed value 10 with the item id. dhCount isn't lowered locally, so the
            // shown count only changes when SetInfo runs again.
            ToServer.GetInstance().AskDuiHuan(10,propID);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("贡献度不足");
        }
    }
}
