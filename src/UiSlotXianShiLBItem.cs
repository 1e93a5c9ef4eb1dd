/*
 * Shows one timed recharge-reward package. It holds a threshold from the Goods authority string,
 * one icon per reward item, and a claim button that is disabled once the JinLuanDian panel reports
 * the package taken. AskGet compares the stored total recharge with the threshold. It either sends
 * a buy request or shows a prompt whose callback opens the recharge panel with curPs 28.
 */
using UnityEngine;

public class UiSlotXianShiLBItem : MonoBehaviour
{

    public UILabel m_name;
    public UILabel gainGold;
    public UISprite[] mIcon;
    public UILabel value;
    public bool isGet;
    private int mValue;
    private int Id;
    private int limit;

    public GameObject btn_lq;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void SetInfo(Goods mInfo)
    {
        // All icons are hidden first, so icons left over from a package with more rewards do not
        // stay visible.
        for (int i = 0; i < mIcon.Length; i++)
        {
            mIcon[i].gameObject.SetActive(false);
        }
        Id = mInfo.id;
        string[] authArry = mInfo.authority.Split(new char[] { ',' });
        m_name.text = authArry[0]+"即送：";
        gainGold.text = authArry[1];
        value.text = "" + GameMain.GetInstance().mInfo.czHuoYueDian + "/" + authArry[1];
        // The second authority part is both the displayed gold amount and the recharge threshold
        // that AskGet checks against total_czGold.
        limit = int.Parse(authArry[1]);
        mValue = GameMain.GetInstance().mInfo.total_czGold;
        int num = UIMainMenu_JinLuanDian.Instance.GetNum(mInfo.id,2);
        if (num == 1)
        {
            isGet = true;
        }
        else
            isGet = false;

        // The first propId entry is skipped and each later entry is an item ID, so "x,101,102"
        // fills icons 0 and 1. Each icon's object name is set to its ID so that ShowDetail can
        // parse it back.
        string[] propsArray = mInfo.propId.Split(new char[] { ',' });
        for (int j = 0,max = propsArray.Length - 1; j < max; j++)
        {
            ItemInfo mItem = GameData.GetInstance().GetItemInfo(int.Parse(propsArray[j + 1]));
            mIcon[j].spriteName = "" + mItem.iconId;
			mIcon[j].gameObject.name=propsArray[j+1];
            mIcon[j].gameObject.SetActive(true);
        }
        if (isGet)
        {
            btn_lq.GetComponent<UIButton>().isEnabled = false;
        }
        else
            btn_lq.GetComponent<UIButton>().isEnabled = true;
        

    }

    public void ShowDetail(GameObject btn)
    {
        UIManager.Instance.ActiveItemDetailTip(int.Parse(btn.name));
    }
    public void AskGet()
    {
        if (mValue >= limit)
        {
            ToServer.GetInstance().AskBuyGoods(Id);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetDriectInfo("请充值", ShowRechargePanel);
        }
    }

    public void ShowRechargePanel(GameObject btn)
    {
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        UIManager.Instance.ActiveChongZhiPanel();
        UIMainMenu_ChongZhi.Instance.curPs = 28;
    }
}
