/*
 * Offers one usable item in a selection panel, or a currency cost for ID 108, and sends the
 * matching server request when chosen. SetInfo stores the ID, the owned count, a purpose code and
 * the required amount. In AskUse the purpose code picks which request goes out and which other
 * panel supplies its target. Whether or not a request was sent, AskUse then hides this slot's
 * parent object.
 */
using UnityEngine;

public class UiSlotUseItem : MonoBehaviour
{
	public UISprite icon;
	public UILabel m_name;
	public UILabel num;
	public UILabel effect;
	[HideInInspector]
	public int propNum;
	[HideInInspector]
	public int mid;
	[HideInInspector]
	public int mconsume;
	[HideInInspector]
	public int mPS;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void SetInfo(int id,int mnum,int ps,int consume)
	{
		ItemInfo mInfo = GameData.GetInstance().GetItemInfo(id);
		icon.spriteName = "" + mInfo.iconId;
		m_name.text = "" + mInfo.name;
		num.text = "" + mnum;
		propNum = mnum;
		mid = id;
		mconsume = consume;
		mPS = ps;
		effect.text = "" + mInfo.detail;
		// Purpose 12 replaces the item's detail text for any item. For ID 108 the name also shows
		// the amount consumed, so a consume of 20 gives "消耗20" followed by the item name.
		if(ps == 12)
		{
			effect.text = "消除冷却";
		}
		if(id == 108)
		{
			m_name.text = "消耗"+consume+mInfo.name;
			if(ps == 6)
			{
				effect.text = "恢复1点活力";
			}
			else if(ps== 19)
			{
				effect.text = "增加国库上限";
			}
			else if(ps== 30)
			{
				effect.text = "与对方联姻";
			}
			else if(ps== 8)
			{
				effect.text = "加速培养"+consume+"小时";
			}
			else if(ps == 12)
			{
				effect.text = "消除冷却";
			}
		}
	}
	
	public void AskUse()
	{
		// A request goes out only when the owned amount covers the required amount. Otherwise a
		// message box says whether currency (ID 108) or the item is short.
		if(mconsume <= propNum)
		{
			if(mid != 108)
			{
				if(mPS == 6 || mPS == 23)
				{
					// When no target child is selected (ID 0), the amount sent is the smaller of
					// the owned count and the panel's current count. Owning 7 with curNum 3 sends
					// 3.
					if(UISSF_PeiYangPanel.instance.targetHZID == 0)
					{
						if(propNum < UISSF_PeiYangPanel.instance.curNum)
						{
							mconsume = propNum;
						}
						else
						{
							mconsume = UISSF_PeiYangPanel.instance.curNum;
						}
					}
					ToServer.GetInstance().AskUseProp(mconsume,mid,UISSF_PeiYangPanel.instance.targetHZID,6);
				}
				else if(mPS == 19)
				{
					ToServer.GetInstance().AskUpGuoKu(UIJLD_QZ_GuoKu.Instance.type,1);
				}
				else if(mPS == 30)
				{
					ToServer.GetInstance().AskConfirmLianYin(UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().myHZID,UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().playerName,UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().playerHZid,1);
				}
				else if(mPS == 8)
				{
					ToServer.GetInstance().AskUseProp(1,mid,UIHG_CXG_PeiYang.Instance.targetObj.GetComponent<UiSlotMaid>().id,8);
				}
				else if(mPS == 12)
				{
					ToServer.GetInstance().AskAccelerate(12,mid);
				}
			}
			else
			{
				// For ID 108 the treasury and marriage requests use mode 2 instead of the
				// item-based mode 1. The training and 8 cases call AskAccelerate with a target ID
				// rather than sending a prop.
				if(mPS == 6 || mPS == 23)
				{
					ToServer.GetInstance().AskAccelerate(mPS,UISSF_PeiYangPanel.instance.targetHZID);
				}
				else if(mPS == 19)
				{
					ToServer.GetInstance().AskUpGuoKu(UIJLD_QZ_GuoKu.Instance.type,2);
				}
				else if(mPS == 30)
				{
					ToServer.GetInstance().AskConfirmLianYin(UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().myHZID,UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().playerName,UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().playerHZid,2);
				}
				else if(mPS == 8)
				{
					ToServer.GetInstance().AskAccelerate(8,UIHG_CXG_PeiYang.Instance.targetObj.GetComponent<UiSlotMaid>().id);
				}
				else if(mPS == 12)
				{
					ToServer.GetInstance().AskAccelerate(12,mid);
				}
			}
			FindObjectOfType<UiSelectItemPanel>().ClosePanel();
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			if(mid == 108)
			{
				FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
			}
			else
			{
				FindObjectOfType<UIMsgTipBox>().SetInfo("道具不足");
			}
		}
		gameObject.transform.parent.gameObject.SetActive(false);
	}
}
