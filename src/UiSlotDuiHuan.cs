/*
 * Shows one exchange entry with item name, icon and activity cost; zero remaining stock swaps the
 * button for a notice. Exchanging checks the player's activity points and then sends request 15
 * with the entry index.
 */
using UnityEngine;

public class UiSlotDuiHuan : MonoBehaviour {

	public UILabel prop_name;
	public UISprite icon;
	public UILabel xiaohao;
	public GameObject tip_duihuan;
	public GameObject btn_dh;
	int mId;
	int consume,num;
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}

	public void SetInfo(int index,int id,int mConsume, int mNum)
	{
		ItemInfo mInfo = GameData.GetInstance().GetItemInfo(id);
		// Stores the list index, not the item id; AskDuihuan sends this index.
		mId = index;
		consume = mConsume;
		num = mNum;

		prop_name.text = mInfo.name;
		icon.spriteName = ""+mInfo.iconId;
		xiaohao.text = ""+consume+"活跃";
		
		tip_duihuan.SetActive(false);
		btn_dh.SetActive(true);
		if(num == 0)
		{
			tip_duihuan.SetActive(true);
			btn_dh.SetActive(false);
		}
	}
	public void AskDuihuan()
	{
		if(GameMain.GetInstance().Me.m_yhhyz>=consume)
		{
			ToServer.GetInstance().AskDuiHuan(15,mId);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("活跃值不足");
		}
	}
}
