/*
 * Shows one top-up reward package: today's top-up gold against a required amount, the reward items
 * with counts, and a claim button. SetInfo hides every item slot, fills slot 0 with a fixed entry
 * and slots 1 onward from the goods' prop lists, then enables the button only if the amount is
 * reached and the package is not yet claimed. Item clicks open a detail tip keyed by the slot's
 * object name; claiming sends a buy request for the stored goods id.
 */
using UnityEngine;

public class UiSlotChongZhiLiBao : MonoBehaviour {

public UISprite[] m_items;
public UILabel[] m_itemNums;
public UILabel jindu;
public GameObject btn_lq;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public bool isGet;
	int value;
	int goodsID;
	public void SetInfo(Goods mLiBao)
	{
		for(int i=0;i<m_items.Length;i++)
		{
			m_items[i].gameObject.SetActive(false);
		}
		goodsID = mLiBao.id;
		// authority is a comma list whose index 1 is the required amount, used both as the
		// progress target and as slot 0's count.
		string[] temps = mLiBao.authority.Split(',');
		value = GameMain.GetInstance().mInfo.today_czGold;//总充值数量
		// A value of -1 is shown as zero progress.
		if(value == -1)
		{
			value = 0;
		}
		jindu.text = ""+ value+"/"+temps[1];
		string[] propIds = mLiBao.propId.Split(',');
		string[] propNums = mLiBao.propNum.Split(',');
		
		m_items[0].spriteName = "award_open";
		// Slot object names carry item ids, which ShowDetail parses back when the slot is clicked.
		m_items[0].name = "108";
		m_itemNums[0].text = "x"+temps[1];
		m_items[0].gameObject.SetActive(true);
		
		// Index 0 of the prop lists is skipped because slot 0 holds the fixed entry; propIds may
		// not have more entries than m_items, and propNums needs at least as many as propIds.
		for(int i=1;i<propIds.Length;i++)
		{
			ItemInfo mInfo = GameData.GetInstance().GetItemInfo(int.Parse(propIds[i]));
			
			m_items[i].spriteName = ""+mInfo.iconId;
			m_items[i].name = propIds[i];
			
			m_itemNums[i].text = "x"+propNums[i];
			m_items[i].gameObject.SetActive(true);
		}
		int num = UIMainMenu_Store.Instance.GetNum(mLiBao.id);
		// GetNum returning 1 marks the package as already claimed.
		if(num == 1)
		{
			isGet = true;
		}
		else
		{
			isGet = false;
		}
		
		// E.g. 50 against a target of 100 disables the button, while 100 on an unclaimed package
		// enables it.
		if(value < int.Parse(temps[1]) || isGet)
		{
			btn_lq.GetComponent<UIButton>().isEnabled = false;
		}
		else
		{
			btn_lq.GetComponent<UIButton>().isEnabled = true;	
		}
	}
	
	public void ShowDetail(GameObject btn)
	{
		UIManager.Instance.ActiveItemDetailTip(int.Parse(btn.name));
	}
	public void AskGetLiBao()
	{
		ToServer.GetInstance().AskBuyGoods(goodsID);
	}
}
