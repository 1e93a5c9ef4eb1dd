/*
 * Shows the single and tenfold prices for the FeiZi chosen by UIDetail_FeiZi.Instance.targetID,
 * together with the score each purchase adds. The Ask methods check gold and then send the
 * request, or open an insufficient-gold message box.
 */
using UnityEngine;

public class UINaShaPanel : UIGamePanelBase {
	
	public static UINaShaPanel instance;
	public static GameObject nashaPanel;
	
	public UILabel price_one;
	public UILabel price_ten;
	
	public UILabel jinfen_one;
	public UILabel jinfen_ten;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public override void Init()
	{
		instance = this;
		nashaPanel = gameObject;
	}
	
	public override void OnActivePanel()
	{
		SetInfo();
	}
	
	public void SetInfo()
	{
		FeiZi fz = GameMain.GetInstance().Me.GetMyFeiZi(UIDetail_FeiZi.Instance.targetID);
		price_one.text = string.Empty+fz.qinmidu;
		// The added score is ten times the price: a qinmidu of 3 shows +30.
		jinfen_one.text = "后宫积分 +"+fz.qinmidu*10;
		
		// Ten purchases cost ten prices rising by one from qinmidu, 10*(2q+9)/2 = 10q+45: q = 3
		// gives 3+4+...+12 = 75, with a score of +750.
		int price10 = 10*(2*fz.qinmidu +9)/2;
		price_ten.text = string.Empty+price10;
		jinfen_ten.text = "后宫积分 +"+price10*10;
	}
	
	public void AskNaShaForTen()
	{
		// Gold is compared with a fixed 50 here and 5 for a single purchase, and the request
		// carries the count 10 or 1.
		if(GameMain.GetInstance().Me.m_Gold >= 50)
		{
			ToServer.GetInstance().AskFeiziNaSha(UIDetail_FeiZi.Instance.targetID,10);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
		}
	}
	
	public void AskNaShaForOne()
	{
		if(GameMain.GetInstance().Me.m_Gold >= 5)
		{
			ToServer.GetInstance().AskFeiziNaSha(UIDetail_FeiZi.Instance.targetID,1);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
		}
	}
	
	public void ClosePanel()
	{
		this.gameObject.SetActive(false);
	}
}
