/*
 * Shows one culture monument slot. It shows the monument's number as one or two digit sprites, its
 * background and title. A locked slot adds a mask with its unlock rewards and stage; an unlocked
 * one shows its level, next-level reward and cost. OnclickUp compares the stored cost with the
 * panel's culture points before asking the server to upgrade.
 */
using UnityEngine;

public class UiSlotCulture : MonoBehaviour 
{
	public GameObject detail;
	public UILabel npLabel;
	public UILabel culturePoint;
	public UISprite mlevel;
	public UISprite xuhao;
	public UISprite s_xuhao;
	public UISprite bg;
	public UISprite m_name;
	public GameObject max;
	
	public UILabel lab_bus;
	public UILabel lab_agr;
	public UILabel lab_pol;
	public UILabel lab_mol;
	public UILabel lab_level;
	public GameObject btn_sj;
	public GameObject maskPanel;
	int consume;
	int cID;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void SetInfo(int id,int level) 
	{
		cID = id;
		CultureInfo info = null;
		// Ids up to 9 use a single digit sprite; e.g. id 12 puts 1 in s_xuhao and 2 in xuhao.
		if(id <= 9)
		{
			xuhao.spriteName = ""+id+"g";
			s_xuhao.gameObject.SetActive(false);
		}
		else
		{
			int unit = id/10;
			int ten = id%10;
			s_xuhao.spriteName = ""+unit+"g";
			xuhao.spriteName = ""+ten+"g";		
			s_xuhao.gameObject.SetActive(true);
		}
		bg.spriteName = "bg_"+id +"g";
		m_name.spriteName = "text_"+id;
		// Ids above the unlocked culture level are locked and show level 1 data.
		if(mainManage.Instance.cul_level < id)
		{
			info = GameData.GetInstance().GetCultureInfo(id,1);
			maskPanel.SetActive(true);
			
			lab_bus.text = "商业+"+info.reward_NP;
			lab_agr.text = "农业+"+info.reward_NP;
			lab_pol.text = "政治+"+info.reward_NP;
			lab_mol.text = "军事+"+info.reward_NP;
			// Unlock stage text: id 12 gives 2-2, id 10 gives 1-10, id 5 gives 1-5.
			int a = id/10;
			int b = id%10;
			if(b == 0)
			{
				b = 10;
			}
			else
			{
				a += 1;
			}
			lab_level.text = "通关"+a+"-"+b;
			detail.SetActive(false);
			mlevel.spriteName = ""+0+"g";
		}
		else
		{
			maskPanel.SetActive(false);
			detail.SetActive(true);
			// Looks up the next level's data, capped at level 10.
			if(level+1>=10)
			{
				info = GameData.GetInstance().GetCultureInfo(id,10);
			}
			else
			{
				info = GameData.GetInstance().GetCultureInfo(id,level+1);
				
			}
			if(info==null)
			{
				Debug.Log("null");
			}
			else{
			npLabel.text = "+"+info.reward_NP.ToString();
			culturePoint.text = info.culture_point.ToString();
			// Cost kept for OnclickUp; locked or missing data leaves the previous value.
			consume = info.culture_point;
			// Levels up to 9 show the level digit and the upgrade button; 10 and above show the
			// max marker instead.
			if(level <= 9)
			{
				mlevel.spriteName = ""+level+"g";
				mlevel.gameObject.SetActive(true);
				max.SetActive(false);
				btn_sj.SetActive(true);
			}
			else
			{
				btn_sj.SetActive(false);
				max.SetActive(true);
				mlevel.gameObject.SetActive(false);
			}
			}
		}		
	}
	public void OnclickUp(GameObject button)
	{
		int needPoint = consume;

		if(needPoint<=UIMainMenu_CultureMonument.Instance.cul_point)
		{
			ToServer.GetInstance().AskUpCulture(cID);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("文明点不足");
		}
	}
}
