/*
 * Fills the national power tab with the player's figures read from GameMain and toggles four
 * base-income labels. SetNationalPowerInfo writes every label, sets state to 1 and then calls
 * AskChaKanBaseInfo. That call flips state to 0 and hides the base labels, so each refresh leaves
 * them hidden until the next toggle shows them.
 */
using UnityEngine;

public class UINP_NationalPower : UIGamePanelBase {
	
	public static UINP_NationalPower instance;
	public static GameObject NP_nationPanel;
		
	public UILabel m_NP_total;
	public UILabel m_business;
	public UILabel m_agriculture;
	public UILabel m_military;
	public UILabel m_politics;
	public UILabel m_HouGongNum;
	
	public UILabel m_business_base;
	public UILabel m_agriculture_base;
	public UILabel m_military_base;
	public UILabel m_politics_base;
	
	public UILabel m_money;
	public UILabel m_rice;
	public UILabel m_combatAbility;
	public UILabel m_combatWinCount;
	public UILabel m_solider;
	
	/// <summary>
	/// Whether the four base labels are shown; only AskChaKanBaseInfo and the refresh touch it.
	/// </summary>
	int state ;//0：隐藏，1：显示
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public override void Init()
	{
		instance = this;
		NP_nationPanel = gameObject;
	}
	
	public override void OnActivePanel()
	{
		SetNationalPowerInfo();
	}
	
	public void SetNationalPowerInfo()
	{
		m_NP_total.text = GameMain.GetInstance().GetNationalPowerTotal().ToString ();
		m_agriculture.text = GameMain.GetInstance().Me.m_nationalPower.m_agriculture.ToString ();
		m_business.text = GameMain.GetInstance().Me.m_nationalPower.m_business.ToString ();
		m_combatAbility.text = GameMain.GetInstance().Me.m_nationalPower.m_combatAbility.ToString ();
		m_combatWinCount.text = GameMain.GetInstance().Me.m_nationalPower.m_combatWinCount.ToString ();
		m_HouGongNum.text = GameMain.GetInstance().Me.m_nationalPower.m_hougongNum.ToString ();
		m_military.text = GameMain.GetInstance().Me.m_nationalPower.m_military.ToString ();
		// Money and rice read as amount/limit, with the limit from GetLimit for m_yinkuLevel and
		// m_liangkuLevel respectively.
		m_money.text = GameMain.GetInstance().Me.m_nationalPower.m_money.ToString ()+"/"+GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_yinkuLevel);
		m_rice.text = GameMain.GetInstance().Me.m_nationalPower.m_rice.ToString ()+"/"+GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_liangkuLevel);
		m_solider.text = GameMain.GetInstance().Me.m_nationalPower.m_solider.ToString ();
		m_politics.text = GameMain.GetInstance().Me.m_nationalPower.m_politics.ToString ();
		
		// Each base label shows a base value plus its matching _jc value: a base of 100 and a
		// bonus of 20 display 120.
		m_military_base.text ="基础战斗力 "+ (GameMain.GetInstance().Me.m_nationalPower.m_combat_base+GameMain.GetInstance().Me.m_nationalPower.m_mol_jc);
		m_business_base.text = "每次征税收入 "+(GameMain.GetInstance().Me.m_nationalPower.m_bus_base_income+GameMain.GetInstance().Me.m_nationalPower.m_bus_jc);
		m_agriculture_base.text = "每次征粮收入 "+(GameMain.GetInstance().Me.m_nationalPower.m_agr_base_income+GameMain.GetInstance().Me.m_nationalPower.m_agr_jc);
		m_politics_base.text = "每次征兵收入 "+(GameMain.GetInstance().Me.m_nationalPower.m_pol_base_income+GameMain.GetInstance().Me.m_nationalPower.m_pol_jc);
		
		// Forces the following toggle into its hide branch.
		state = 1;
		AskChaKanBaseInfo();
	}
	
	public void AskChaKanBaseInfo()
	{
		// Toggle: the labels are shown when state is 0 and hidden otherwise, and state is updated
		// to match.
		if(state == 0)
		{
			m_military_base.gameObject.SetActive(true);
			m_business_base.gameObject.SetActive(true );
			m_agriculture_base.gameObject.SetActive(true );
			m_politics_base.gameObject.SetActive(true );
			
			state = 1;
		}
		else
		{
			state = 0;
			
			m_military_base.gameObject.SetActive(false);
			m_business_base.gameObject.SetActive(false );
			m_agriculture_base.gameObject.SetActive(false );
			m_politics_base.gameObject.SetActive(false );
		}
		
	}
	
	
}
