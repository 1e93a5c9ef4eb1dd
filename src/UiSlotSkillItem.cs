/*
 * Shows one DaChen skill row for one of four kinds (1 to 4), with its level, effect text, cost
 * progress and star state, and sends level-up or star-up requests. SetInfo stores dcID, type,
 * level and needMoney for the Ask methods. After AskUpLevel sends a request, Update fills the
 * slider by 0.05 per frame and opens the skill panel once it reaches 1.
 */
using UnityEngine;

public class UiSlotSkillItem : MonoBehaviour 
{
	public GameObject[] m_stars;
	public UILabel effect;
	public UISlider jindu;
	public UILabel upMoney;
	public GameObject upStarInfo;
	public UILabel upPropNum;
	public UILabel cur_level;
	public GameObject btn_upLevel;
	public GameObject btn_upStar;

	private int needMoney;
	private int level;
	private int dcID;
	private int type;
	private bool isShow;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isShow)
		{
			jindu.value += 0.05f;
			if(jindu.value >= 1.0f)
			{
				isShow = false;
				UIDetail_JiangChen.Instance.ActiveLuanZhanSkillPanel();
			}
		}
	}

	public void SetInfo(DaChenInfo mDaChen,int mType)
	{
		int starn = 0;
		type = mType;
		dcID = mDaChen.dachenid;
		isShow = false;
		if(mType == 1)
		{
			level = mDaChen.skill_bus;
			cur_level.text = "" + level;
			// Chance and damage follow the level: level 10 gives 20% from
			// GetTaggerPercentLunZhanSkill and 200 + 10*2 = 220% damage.
			int PercentSkill = GetTaggerPercentLunZhanSkill(level);
			int AttackV = 200 + level * 2;
			effect.text = "商业论战时有" + PercentSkill + "%的几率造出" + AttackV + "%的伤害";
			needMoney = mDaChen.skill_bus_money;
		}
		else if(mType == 2)
		{
			needMoney = mDaChen.skill_agr_money;
			level = mDaChen.skill_agr;
			cur_level.text = "" + level;
			int PercentSkill = GetTaggerPercentLunZhanSkill(level);
			int AttackV = 200 + level * 2;
			effect.text = "农业论战时有" + PercentSkill + "%的几率造出" + AttackV + "%的伤害";
		}
		else if(mType == 3)
		{
			needMoney = mDaChen.skill_pol_money;
			level = mDaChen.skill_pol;
			cur_level.text = "" + level;
			int PercentSkill = GetTaggerPercentLunZhanSkill(level);
			int AttackV = 200 + level * 2;
			effect.text = "政治论战时有" + PercentSkill + "%的几率造出" + AttackV + "%的伤害";
		}
		else if(mType == 4)
		{
			needMoney = mDaChen.skill_mol_money;
			level = mDaChen.skill_mol;
			cur_level.text = "" + level;
			int PercentSkill = GetTaggerPercentLunZhanSkill(level);
			int AttackV = 200 + level * 2;
			effect.text = "军事论战时有" + PercentSkill + "%的几率造出" + AttackV + "%的伤害";
		}
		for(int i = 0; i < m_stars.Length; i ++)
		{
			m_stars[i].SetActive(false);
		}
		string[] t1 = mDaChen.upStarInfo.Split(',');
		// upStarInfo holds one flag per skill kind, indexed by type - 1; a flag of 1 switches the
		// row to star-up mode.
		int upV = int.Parse(t1[type - 1]);
		// With flag 0, levels 20–29, 30–39 and 40–49 light 1, 2 and 3 stars; levels below 20 or
		// from 50 up light none.
		if(level >= 20 && level < 30 && upV == 0)
		{
			starn = 1;
		}
		else if(level >= 30 && level < 40 && upV == 0)
		{
			starn = 2;
		}
		else if(level >= 40 && level < 50 && upV == 0)
		{
			starn = 3;
		}
		for(int i = 0; i < starn; i ++)
		{
			m_stars[i].SetActive(true);
		}

		btn_upStar.SetActive(false);
		upStarInfo.SetActive(false);
		if(upV == 1)
		{
			if(level == 20)
			{
				starn = 1;
			}
			else if(level == 30)
			{
				starn = 2;
			}
			else if(level == 40)
			{
				starn = 3;
			}
			jindu.gameObject.SetActive(false);
			btn_upLevel.SetActive(false);
			// Star-up shows only while another star remains: level 20 shows "x1", while level 40
			// gives starn 3 and hides it; other levels leave starn at 0 and show "x0".
			if(starn + 1 <= 3)
			{
				btn_upStar.SetActive(true);
				upStarInfo.SetActive(true);
				upPropNum.text = "x" + starn;
			}
		}
		else
		{
			jindu.gameObject.SetActive(true);
			btn_upLevel.SetActive(true);
			// The bar shows how much of the level cost is paid: level 1 gives fullV 1800, and
			// needMoney 600 leaves curV 1200 and a value near 0.67.
			int fullV = (int)(1800f * Mathf.Pow(1.3f,(level-1)));
			int curV = fullV - needMoney;
			jindu.value = (float)curV / (float)fullV;
			upMoney.text = "费用：  " + needMoney + "银两";
		}
	}
	public void AskUpLevel()
	{
		if(GameMain.GetInstance().Me.m_nationalPower.m_money == 0)
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("银两不足");
		}
		else
		{
			// isShow blocks repeat requests until the bar animation ends or SetInfo runs again.
			if(!isShow)
			{
				isShow = true;
				ToServer.GetInstance().AskUpDcSkill(dcID,type,1);
			}
		}
	}

	public void AskUpStar()
	{
		// isStar lives on UIDetail_JiangChen and is shared by all rows; it is set here, and while
		// it stays true every row shows a tip instead of sending a request.
		if(!UIDetail_JiangChen.Instance.isStar)
		{
			UIDetail_JiangChen.Instance.isStar = true;
			ToServer.GetInstance().AskUpDcSkill(dcID,type,2);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("升星中");
		}
	}

	/// <summary>
	/// Levels up to 20 give 20, 21–30 give 25, 31–40 give 30, 41–50 give 35, and levels above 50
	/// give 0.
	/// </summary>
	private int GetTaggerPercentLunZhanSkill(int level)
	{
		int lv = 0;
		if(level < 21)
		{
			lv = 20;
		}
		else if(level > 20 && level < 31)
		{
			lv = 25;
		}
		else if(level > 30 && level < 41)
		{
			lv = 30;
		}
		else if(level > 40 && level <= 50)
		{
			lv = 35;
		}
		return lv;
	}
}
