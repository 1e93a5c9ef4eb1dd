/*
 * Shows one minister for an alliance boss fight. The troops needed are level × 5000, and the
 * combat limit scales that by the minister's factor and the alliance's bonus. The buttons show
 * whether the minister has already fought and can still recover. Confirming needs enough troops
 * and hands the id to the boss panel; recovery goes through a confirmation box first.
 */
using UnityEngine;

public class UiSlotDaChenOfLm : MonoBehaviour {

public UILabel dc_name;
public UISprite icon;
public UILabel level;
public UILabel soliderLimit;
public UILabel combatAbilityLimit;
public GameObject btn_chuzhan;
public GameObject btn_huifu;

	int m_ID;
	int solider;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
	
	public void SetInfo(DaChenInfo mMc)
	{
		DaChen dc = GameData.GetInstance().GetDaChenInfo(false,mMc.dachenid);
		m_ID = mMc.dachenid;
		
		dc_name.text = dc.name;
		icon.spriteName = ""+dc.headId;
		
		level.text = ""+mMc.level;

		solider  = mMc.level*5000;
		soliderLimit.text = ""+solider;
		
		print(dc.zhaodouxishu+"    "+UILM_MainPanel.Instance.myLm.combatAbility);
		// E.g. level 10, factor 1.5 and bonus 0.2 give 50000 × 1.5 × 1.2 = 90000, truncated to an
		// int.
		int combatAbility = (int)((float)(solider)*dc.zhaodouxishu*(1+UILM_MainPanel.Instance.myLm.combatAbility));
		combatAbilityLimit.text = ""+combatAbility;
		
		btn_chuzhan.SetActive(true);
		btn_huifu.SetActive(false);
		if(UILM_FuBenPanel.Instance.isChuZhan (mMc.dachenid)){
			btn_chuzhan.SetActive(false);
			// The recover button appears only for a minister that has fought and for whom
			// isRecover returns 0.
			if(UILM_FuBenPanel.Instance.isRecover(mMc.dachenid)==0)
			{
				btn_huifu.SetActive(true);
			}
		}
	}
	public void AskConfirm()
	{
		// Compares the player's troop count with the requirement that SetInfo stored.
		if(GameMain.GetInstance ().Me.m_tbCount >= solider)
		{
			UILM_FuBenPanel.Instance.SetDcChenInfo(m_ID);
			UILM_FuBenPanel.Instance.dachenPanel.SetActive(false);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox ();
			FindObjectOfType<UIMsgTipBox>().SetInfo ("陛下！天兵数不足！\n\n请升级“封神榜”复活天兵");
		}
	}
	public void TipRecoverDC()
	{
		UIManager.Instance.ActiveMsgBox ();
		FindObjectOfType<UIMsgTipBox> ().SetDriectInfo ("需要为该大臣恢复体力吗？\n\n(每位名臣只限恢复一次)\n\n需要花费3元宝", AskRecoverDc);
	}
	public void AskRecoverDc(GameObject btn)
	{
		DestroyObject(FindObjectOfType<UIMsgTipBox>().gameObject);
		// Closes the box first, then sends the request with a fixed 10 and the current boss id.
		ToServer.GetInstance().AskRecoverDC(m_ID,10,UILM_FuBenPanel.Instance.bossId);
	}
	
	public void ToLevy(GameObject btn)
	{
		// Requests city unlock data, leaves the alliance menu, then closes the open message box.
		ToServer.GetInstance().AskCityUnlockInfo();
		UIMainMenu_LianMeng.Instance.Leave();
		DestroyObject(FindObjectOfType<UIMsgTipBox>().gameObject);
	}	
}
