/*
 * Fills one store row from a Goods record. An item lookup supplies the icon and name, and the
 * Goods record supplies the prices and an authority label. The store panel's purchase count gives
 * how many remain under the limit, and the player's gold decides whether the buy button or the
 * recharge button shows. SetInfo must run before AskBuy or ShowDetail, because both read the IDs
 * it stores.
 */
using UnityEngine;

public class UiSlotTeMai : MonoBehaviour 
{
    public UISprite prop_icon;
    public UILabel prop_name;
    public UILabel prop_num;
    public UILabel prop_curPrice;
    public UILabel prop_prePrice;
    public UILabel prop_limitNum;
    public UILabel prop_authority;

    public GameObject btn_cz;
    public GameObject btn_lq;

    private int propID;
    private int goodsID;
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
        propID = int.Parse(mInfo.propId);

        ItemInfo mItem = GameData.GetInstance().GetItemInfo(propID);
        goodsID = mInfo.id;
        prop_icon.spriteName = "" +  mItem.iconId;
        prop_name.text = mItem.name;
		prop_num.gameObject.SetActive(false);
        // The authority string is split on commas and index 1 is read, so it needs at least one
        // comma. When the second part is "0" only the first part shows: "VIP,0" shows "VIP", while
        // "VIP,3" shows "VIP3".
        string[] info = mInfo.authority.Split(new char[]{',' });
        if (info[1].Equals("0"))
        {
            prop_authority.text = info[0];
        }
        else
        {
            prop_authority.text = info[0] + info[1];
        }
        prop_curPrice.text = "" + mInfo.curPrice;
        prop_prePrice.text = "" + mInfo.prePrice;

        int boughtNum = UIMainMenu_Store.Instance.GetNum(goodsID);
        // Remaining count is the limit minus the number already bought, so a limit of 5 with 2
        // bought shows 3.
        int lastNum = mInfo.limitNum - boughtNum;
        prop_limitNum.text = "" + lastNum;

        // Equal gold counts as enough: gold 100 against a price of 100 shows the buy button.
        if (GameMain.GetInstance().Me.m_Gold >= mInfo.curPrice)
        {
            btn_lq.SetActive(true);
            btn_cz.SetActive(false);
        }
        else
        {
            btn_lq.SetActive(false);
            btn_cz.SetActive(true);
        }
         
    }

	public void ShowDetail()
	{
		UIManager.Instance.ActiveItemDetailTip(propID);
	}
    public void ShowRechargePanel()
    {
        UIManager.Instance.ActiveChongZhiPanel();
    }
    public void AskBuy()
    {
        ToServer.GetInstance().AskBuyGoods(goodsID);
    }
}
