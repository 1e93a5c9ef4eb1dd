/*
 * Fills a message box's text and wires its confirm and cancel buttons through NGUI's
 * UIEventListener. Each setter replaces the onClick of only the buttons it touches. Those buttons
 * belong to the box returned by FindObjectOfType, which is this instance when it is the only box
 * present, and ClosePanel destroys the box's GameObject.
 */
using UnityEngine;

public class UIMsgTipBox : MonoBehaviour {
	public GameObject btn_sure;
	public GameObject btn_quxiao;
	public UILabel lab_msg;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Confirm only closes the box; cancel is hidden.
	/// </summary>
	public void SetInfo(string msg)
	{
		lab_msg.text = msg;
		btn_quxiao.SetActive(false);
		UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = ClosePanel;
	}
	
	public void SetTipInfo(string msg,UIEventListener.VoidDelegate func)
	{
		lab_msg.text = msg;
		btn_quxiao.SetActive(false);
		UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = func;
	}
	
	/// <summary>
	/// Shows both buttons: confirm runs func and cancel closes.
	/// </summary>
	public void SetDriectInfo(string msg,UIEventListener.VoidDelegate func)
	{
		lab_msg.text = msg;
		btn_quxiao.SetActive(true);
		UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = func;
		UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_quxiao).onClick = ClosePanel;
	}
	
	/// <summary>
	/// Only cancel is wired here; confirm keeps whatever onClick handler it already had.
	/// </summary>
	public void SetGoldInfo(int gold)
	{
		lab_msg.text = "需要花费"+gold+"元宝";
		btn_quxiao.SetActive(true);
		UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_quxiao).onClick = ClosePanel;
	}
	
	public void SetGoldInfoToAccelete(int gold,string str)
	{
		lab_msg.text = "需要花费"+gold+"元宝加速"+str;
		btn_quxiao.SetActive(true);
		UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_quxiao).onClick = ClosePanel;
	}
	
	public void SetPropInfo(int propId,int num)
	{
		// The num passed in is overwritten with the count the player owns before it is shown.
		num = GameMain.GetInstance().Me.GetNumOfProp(propId);
		ItemInfo info = GameData.GetInstance().GetItemInfo(propId);
		lab_msg.text = "需要消耗"+info.name+"\n（拥有数量："+num+")";
		btn_quxiao.SetActive(true);
		UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_quxiao).onClick = ClosePanel;
	}
	
	public void ClosePanel(GameObject obj)
	{
		Destroy(gameObject);
	}
}
