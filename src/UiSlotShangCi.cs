/*
 * Shows one gift item with its icon, name, effect and the count the player holds, and uses it on
 * the FeiZi detail panel's target when AskSC is pressed.
 */
using UnityEngine;

public class UiSlotShangCi : MonoBehaviour 
{
	public UISprite icon;
	public UILabel m_name;
	public UILabel effect;
	public UILabel eff_value;
	public UILabel num;

	private int id;
	private int NUM;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetInfo(ItemInfo mItem)
	{
		icon.spriteName = "" + mItem.iconId;
		m_name.text = mItem.name;
		// Only item types 8 and 13 set the effect label; other types keep its previous text.
		if(mItem.type == 8)
		{
			effect.text = "魅力值：";
		}
		else if(mItem.type == 13)
		{
			effect.text = "亲密度：";
		}
		eff_value.text = "+" + mItem.value;
		id = mItem.id;
		NUM = GameMain.GetInstance().Me.GetNumOfProp(mItem.id);
		num.text = "" + NUM;
	}

	public void AskSC()
	{
		if(NUM > 0)
		{
			int id1 = UIDetail_FeiZi.Instance.targetID;
			ToServer.GetInstance().AskUseProp(1,id,id1,4);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("道具不足");
		}
	}
}
