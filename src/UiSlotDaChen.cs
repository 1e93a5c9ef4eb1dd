/*
 * Shows one owned minister with name and office, specialities, level, portrait, grade badge and
 * upgrade cost. A progress bar shows money paid toward the next level, and the slot picks which
 * action button applies. AskUpDC sends an upgrade request and sets isShow; Update then fills the
 * bar by 0.1 per frame. Once the bar is full, Update clears isShow, sets the list panel waiting,
 * and shows a tip if the panel's sjID is non-zero. The panel's isStart flag together with isShow
 * blocks a second request while one is running. The remaining buttons hand dcID to the list panel
 * or UIManager.
 */
using UnityEngine;
using System;

public class UiSlotDaChen : MonoBehaviour {

	public UILabel m_name;	
	public UILabel m_speciality;
	public UILabel m_level;
	public UISprite m_head;
	public UILabel m_consume;
public UISlider jindutiao;

public GameObject sj_light;
public GameObject btn_sj;
public GameObject btn_chl;
public GameObject btn_peidian;//培点按钮
public GameObject bg_pj;
public UISprite pjNum;

/// <summary>
/// Grade names from lowest to highest, filled in Awake.
/// </summary>
public string[] m_Pingjie;
float cnt;
bool isShow;
int tempWidth;
int limit;
int dcID;
	// Use this for initialization
	void Awake () 
	{
		m_Pingjie = new string[]{"九品","八品","七品","六品","五品",
				"四品","三品","二品","一品",};	
	}
	
	void Start () 
	{
	}
		void Update ()
	{
		if(isShow)
		{
			sj_light.SetActive(true);
			jindutiao.value += 0.1f;
			if(jindutiao.value >= 1)
			{	
				isShow = false;
				cnt = 0;
				UIHLY_DaChenListPanel.Instance.isWaiting = true;
				if(UIHLY_DaChenListPanel.Instance.sjID != 0)
				{
					UIManager.Instance.ShowShenJiTip(UIHLY_DaChenListPanel.Instance.sjID);
				}
				sj_light.SetActive(false);
			}
		}
	}
	public void SetInfo(DaChenInfo mDaChen)
	{
		bg_pj.SetActive(false);
		sj_light.SetActive(false);
		if(m_name)
		{
			m_name.text = string.Empty;
		}
		if(m_speciality)
		{
			m_speciality.text = string.Empty;
		}
		if(m_level)
		{
			m_level.text = string.Empty;
		}
		dcID = mDaChen.dachenid;
		
		DaChen dc = GameData.GetInstance().GetDaChenInfo(mDaChen.isMingJiang,mDaChen.dachenid);
		// Remaining cost is the target minus what was already paid, e.g. a target of 1000 with 300
		// paid shows 700 and a bar at 0.3.
		int consume = mDaChen.money_to_up - mDaChen.toup_money;
		m_consume.text = "费用："+consume+"银两";
		float tempValue = (float)mDaChen.toup_money/(float)mDaChen.money_to_up;
		
		// The bar is capped at full.
		if(tempValue > 1)
		{
			tempValue = 1;
		}
		jindutiao.value = tempValue;
		
		tempWidth = jindutiao.foregroundWidget.width;
		limit = mDaChen.money_to_up;
		// A one-character speciality is a single code 1 to 6 shown as a full word. Otherwise the
		// codes are split on '、' and each is shown in short form, joined by '、', e.g. '1、4'
		// becomes '商、军'.
		if(dc.speciality.Length == 1)
		{
			int a = int.Parse(dc.speciality);
			if(a == 1)
			{
				m_speciality.text = "商业";
			}
			else if(a == 2)
			{
				m_speciality.text = "农业";
			}
			else if(a == 3)
			{
				m_speciality.text = "政治";
			}
			else if(a == 4)
			{
				m_speciality.text = "军事";
			}
			else if(a == 5)
			{
				m_speciality.text = "无双";
			}
			else if(a == 6)
			{
				m_speciality.text = "平衡";
			}
		}
		else
		{
			string des = string.Empty;
			string[] temp = dc.speciality.Split('、');
			for(int i=0;i<temp.Length;i++)
			{
				int b = int.Parse(temp[i]);
				string str = string.Empty;
				if(b == 1)
				{
					str = "商";
				}
				else if(b == 2)
				{
					str = "农";
				}
				else if(b == 3)
				{
					str = "政";
				}
				else if(b == 4)
				{
					str = "军";
				}
				else if(b == 5)
				{
					str = "无双";
				}
				else if(b == 6)
				{
					str = "平衡";
				}
				if(des == string.Empty)
				{
					des = str;
				}
				else
				{
					des = des +"、"+ str;
				}
			}
			m_speciality.text = des;
		}
		if(mDaChen.hualing != 0)
		{
			bg_pj.SetActive(true);
			// The badge sprite is 10 minus hualing, e.g. hualing 2 uses sprite 8.
			pjNum.spriteName = ""+(10-mDaChen.hualing);
		}	
		if(mDaChen.guanzhi != 0)
		{
			Status status = GameData.GetInstance ().GetDaChenStatus (mDaChen.guanzhi);
			m_name.text = dc.name +" · " +status.statusName;
		}
		else
		{
			m_name.text = dc.name;
		}
		// Level caps indexed by hualing, which must be 0 to 8; e.g. hualing 1 caps at 120.
		int[] levelMax = {100,120,140,150,160,170,180,190,200};
		int max = levelMax[mDaChen.hualing];
		// Below the cap, a non-zero peiDianNum shows the point button instead of upgrade. At the
		// cap, only the hualing button shows and the bar reads full.
		if(mDaChen.level < max)
		{
			btn_chl.SetActive(false);
			if(mDaChen.peiDianNum != 0)
			{
				btn_sj.SetActive(false);
				btn_peidian.SetActive(true);
			}
			else
			{
				btn_sj.SetActive(true);
				btn_peidian.SetActive(false);
			}
		}
		else if(mDaChen.level >= max)//显示次幻灵按钮
		{
			m_consume.text = "(等级已达上限)";
			jindutiao.value = 1;
			btn_chl.SetActive(true);
			btn_sj.SetActive(false);
			btn_peidian.SetActive(false);
		}		

		m_head.spriteName = dc.headId.ToString();
		m_level.text = mDaChen.level.ToString();	
	}
	//点击升级按键
	public void AskUpDC(GameObject btn)
	{
		print(UIHLY_DaChenListPanel.Instance.isStart+"    "+isShow);
		if(UIHLY_DaChenListPanel.Instance.isStart == false && isShow == false)
		{
		 	// The button's parent object name holds the minister id.
		 	DaChenInfo mInfo = GameMain.GetInstance().Me.GetMyChenZi(int.Parse(btn.transform.parent.name));
			if(mInfo != null)
			{
				// Any positive amount of money is enough to send the request.
				if(GameMain.GetInstance().Me.m_nationalPower.m_money>0)
				{
					ToServer.GetInstance().AskUpDC(mInfo.dachenid);
						UIHLY_DaChenListPanel.Instance.isStart = true;
						isShow = true;
				}
				else
				{
					UIManager.Instance.ActiveMsgBox();
					FindObjectOfType<UIMsgTipBox>().SetInfo("银两不足");
				}
			}
		}
	}
	//详细信息
	public void ShowDetailInfo(GameObject btn)
	{
		UIManager.Instance.ActiveJiangChenInfoPanal(0,dcID);
	}
	public void AskPeiDian()
	{	
		UIHLY_DaChenListPanel.Instance.dcID = dcID;
		UIHLY_DaChenListPanel.Instance.ActiveZsForPeiDianPanel();
	
	}
	public void AskZhuanSheng()
	{
		UIHLY_DaChenListPanel.Instance.dcID = dcID;
		UIHLY_DaChenListPanel.Instance.ActiveZsForCiHuanLing();
	}
}
