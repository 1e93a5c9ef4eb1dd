/*
 * Shows one recharge option's price, gold and bonus. AskRecharge parses the clicked button's
 * parent name as an integer and sends that, not m_money; a name that is not numeric makes
 * int.Parse throw.
 */
using UnityEngine;

public class UiSlotRecharge : MonoBehaviour {
	
	public UILabel money;
	public UILabel gold;
	public UILabel fujia;
	
	int m_money;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(RechargeItem mRe){
		m_money=mRe.money;
		money.text=mRe.money.ToString();
		gold.text=mRe.gold.ToString();
		fujia.text=mRe.fujia.ToString();
	}
	
	public void AskRecharge(GameObject button){
		int a = int.Parse(button.transform.parent.name);
		ToServer.GetInstance().AskRecharge(""+a);
	}
}
