/*
 * Shows one reward item with its count and closes it on request. Prop 108 uses a fixed ingot
 * sprite and text; every other id is looked up in the item table. ClosePanel only deactivates this
 * slot's GameObject.
 */
using UnityEngine;

public class UiSlotQdAwardItem : MonoBehaviour {
	public UISprite icon;
	public UILabel m_name;
	public UILabel num;
	public UILabel detail;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(int propID,int tNum){
		if(propID==108){
			icon.spriteName="award_open";
			m_name.text="元宝";
			detail.text="金灿灿的元宝，大唐货币之一";
		}else{
			ItemInfo aItem=GameData.GetInstance().GetItemInfo(propID);
			icon.spriteName=""+aItem.iconId;
			m_name.text=aItem.name;
			detail.text=aItem.detail;
		}
		num.text=""+tNum;
	}
	
    public void ClosePanel(GameObject btn)
    {
        gameObject.SetActive(false);
    }
}
