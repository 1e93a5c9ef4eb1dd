/*
 * Shows three ranking boards, selected by type 24, 26 or 25, each as a grid of template rows that
 * are reused across updates. OnActivePanel asks the server for all three boards, and UpdateList
 * rebuilds one board's rows from its string list. SwitchPanel shows the grid for the current type
 * and calls SetBaseInfo, which fills the player's value, name and rank and sets the worship button
 * from mbCount. ToRight and ToLeft step through 24, 26 and 25 in that order and stop at either
 * end.
 */
using UnityEngine;
using System.Collections.Generic;

public class UINP_Paihangbang : UIGamePanelBase {
	
	public static UINP_Paihangbang instance;
	public static GameObject PaihangbangPanel;
	
	public GameObject zongView;
	
	public GameObject glview;
	public GameObject m_template;
	private List<GameObject> m_objs;
	
	public GameObject glTview;
	public GameObject zgTview;
	public GameObject mrTview;
	
	public GameObject zgview;
	private List<GameObject> m_zgObjs;
	
	public GameObject mrview;
	private List<GameObject> m_mrObjs;
	
	/// <summary>
	/// Board entries in rank order; the first comma-separated field of each is a player name,
	/// matched against the player's own name to find the rank.
	/// </summary>
	[HideInInspector]
	public List<string> m_glPang;
	[HideInInspector]
	public List<string> m_zgPang;
	[HideInInspector]
	public List<string> m_mrPang;
	
	/// <summary>
	/// Board on show, 24, 25 or 26; it also picks the mbCount field and is the type sent with
	/// AskMoBai.
	/// </summary>
	[HideInInspector]
	public int type;
	/// <summary>
	/// Player's own score shown for boards 25 and 26; board 24 reads the national power total
	/// instead.
	/// </summary>
	[HideInInspector]
	public int value;
	/// <summary>
	/// Counts separated by '|', one per board in type order 24, 25, 26; it must be set before any
	/// SetBaseInfo call, since SetMbBtn parses it there.
	/// </summary>
	[HideInInspector]
	public string mbCount;
	
	public UILabel m_valueType;
	public UILabel my_nickName;
	public UILabel my_value;
	public UILabel my_pm;
	public UILabel my_labType;
	public GameObject btn_mb;
	public GameObject btn_sure;
	public GameObject mbResultPanel;
	
	public UILabel mb_name;
	public UILabel mb_re;
	public GameObject arr_r;
	public GameObject arr_l;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public override void Init()
	{
		instance = this;
		PaihangbangPanel = gameObject;
		
		m_objs = new List<GameObject>();
		m_zgObjs = new List<GameObject>();
		m_mrObjs = new List<GameObject>();
		
		m_glPang = new List<string>();
		m_zgPang = new List<string>();
		m_mrPang =new List<string>();
	}
	
	public override void OnActivePanel()
	{
		mbResultPanel.SetActive(false);
		AskGuoLiBangInfo();
		AskZhanGongBangInfo();
		AskMeiRenBangInfo();
		// Resets to board 24 on each opening; the grids keep their last visibility until
		// SwitchPanel runs.
		type =24;
	}
	
	
	public void UpdateList(int mType)
	{
		if(mType == 24)
		{
			UpdateGuoLiInfoList();
		}
		else if(mType == 26)
		{
			UpdateZhanGongInfoList();
		}
		else if(mType == 25)
		{
			UpdateMeiRenInfoList();
		}
		
		SwitchPanel();
		SetBaseInfo();
	}
	
	private void UpdateGuoLiInfoList()
	{
		// Rows are pooled: with 3 rows and 5 entries, rows 1-3 are refreshed and 2 are created;
		// with 5 rows and 3 entries, the last 2 are hidden, not destroyed.
		if(m_objs.Count <= m_glPang.Count)
		{
			for (int i = 0; i < m_objs.Count; i++)
			{
				// Each row's name is its 1-based rank.
				m_objs[i].gameObject.name = string.Empty+(i+1);
				m_objs[i].GetComponent<UiSlotPd>().SetInfo(i+1,m_glPang[i]);
				m_objs[i].SetActive (true);
			}
			
			for (int i = m_objs.Count; i < m_glPang.Count; i++)
			{
				GameObject item = Instantiate(m_template.gameObject)  as GameObject;
				
				item.transform.parent =  glview.GetComponent<UIGrid>().transform; 
				item.transform.localScale = Vector3.one;
				item.SetActive (true);
				// Makes the UIGrid lay out its children again so the new row gets placed.
				glview.transform.GetComponent<UIGrid>().repositionNow =true;
				item.gameObject.name = string.Empty+(i+1);
				item.GetComponent<UiSlotPd>().SetInfo(i+1,m_glPang[i]);
				
				m_objs.Add(item);
			}
		}
		else
		{
			for (int i = 0; i < m_glPang.Count; i++)
			{
				m_objs[i].gameObject.name = string.Empty+(i+1);
				m_objs[i].GetComponent<UiSlotPd>().SetInfo(i+1,m_glPang[i]);
				m_objs[i].SetActive (true);
			}
			
			for (int i = m_glPang.Count; i < m_objs.Count; i++)
			{
				m_objs[i].SetActive(false);
			}
		}
		
		
	}
	
	private void UpdateZhanGongInfoList()
	{
		// Same pooling as the national power board, over m_zgObjs and m_zgPang under zgview.
		if(m_zgObjs.Count <= m_zgPang.Count)
		{
			for (int i = 0; i < m_zgObjs.Count; i++)
			{
				m_zgObjs[i].gameObject.name = string.Empty+(i+1);
				m_zgObjs[i].GetComponent<UiSlotPd>().SetInfo(i+1,m_zgPang[i]);
				m_zgObjs[i].SetActive (true);
			}
			
			for (int i = m_zgObjs.Count; i < m_zgPang.Count; i++)
			{
				GameObject item = Instantiate(m_template.gameObject)  as GameObject;
				
				item.transform.parent =  zgview.transform.GetComponent<UIGrid>().transform; 
				item.transform.localScale = Vector3.one;
				item.SetActive (true);
				zgview.transform.GetComponent<UIGrid>().repositionNow =true;
				item.gameObject.name = string.Empty+(i+1);
				item.GetComponent<UiSlotPd>().SetInfo(i+1,m_zgPang[i]);
				
				m_zgObjs.Add(item);
			}
		}
		else
		{
			for (int i = 0; i < m_zgPang.Count; i++)
			{
				m_zgObjs[i].gameObject.name = string.Empty+(i+1);
				m_zgObjs[i].GetComponent<UiSlotPd>().SetInfo(i+1,m_zgPang[i]);
				m_zgObjs[i].SetActive (true);
			}
			
			for (int i = m_zgPang.Count; i < m_zgObjs.Count; i++)
			{
				m_zgObjs[i].SetActive(false);
			}
		}
		
		
	}
	
	private void UpdateMeiRenInfoList()
	{
		// Same pooling again, over m_mrObjs and m_mrPang under mrview.
		if(m_mrObjs.Count <= m_mrPang.Count)
		{
			for (int i = 0; i < m_mrObjs.Count; i++)
			{
				m_mrObjs[i].gameObject.name = string.Empty+(i+1);
				m_mrObjs[i].GetComponent<UiSlotPd>().SetInfo(i+1,m_mrPang[i]);
				m_mrObjs[i].SetActive (true);
			}
			
			for (int i = m_mrObjs.Count; i < m_mrPang.Count; i++)
			{
				GameObject item = Instantiate(m_template.gameObject)  as GameObject;
				
				item.transform.parent =  mrview.transform.GetComponent<UIGrid>().transform; 
				item.transform.localScale = Vector3.one;
				item.SetActive (true);
				mrview.transform.GetComponent<UIGrid>().repositionNow =true;
				item.gameObject.name = string.Empty+(i+1);
				item.GetComponent<UiSlotPd>().SetInfo(i+1,m_mrPang[i]);
				
				m_mrObjs.Add(item);
			}
		}
		else
		{
			for (int i = 0; i < m_mrPang.Count; i++)
			{
				m_mrObjs[i].gameObject.name = string.Empty+(i+1);
				m_mrObjs[i].GetComponent<UiSlotPd>().SetInfo(i+1,m_mrPang[i]);
				m_mrObjs[i].SetActive (true);
			}
			
			for (int i = m_mrPang.Count; i < m_mrObjs.Count; i++)
			{
				m_mrObjs[i].SetActive(false);
			}
		}
		
		
	}
	
	public void AskGuoLiBangInfo()
	{
		ToServer.GetInstance().AskPaihangbangData(24);
	}
	
	public void AskMeiRenBangInfo()
	{
		ToServer.GetInstance().AskPaihangbangData(25);
	}
	
	public void showMeiRenBangInfo()
	{
		type = 25;
		SwitchPanel();
	}
	
	public void showZhanGongBangInfo()
	{
		type = 26;
		SwitchPanel();
	}
	
	public void showGuoLiBangInfo()
	{
		type = 24;
		SwitchPanel();
	}
	
	public void AskZhanGongBangInfo()
	{
		ToServer.GetInstance().AskPaihangbangData(26);
	}
	
	//如果type == 24,那么显示国力榜，如果type == 26，那么显示战功榜，如果为25，那么显示美人榜
	public void SwitchPanel()
	{
		// All three grids are hidden first, so a type outside 24, 25 and 26 leaves every grid
		// hidden.
		glTview.SetActive(false);
		zgTview.SetActive(false);
		mrTview.SetActive(false);
		
		print (type);
		
		switch(type)
		{
		case 24:
			glTview.SetActive(true);
			zgTview.SetActive(false);
			mrTview.SetActive(false);
			break;
		case 26:
			glTview.SetActive(false);
			zgTview.SetActive(true);
			mrTview.SetActive(false);
			break;
		case 25:
			glTview.SetActive(false);
			zgTview.SetActive(false);
			mrTview.SetActive(true);
			break;
		}
		
		SetBaseInfo();
	}
	
	public void ToRight()
	{
		// At 25, the right end, type stays unchanged and the panel is still refreshed.
		if(type == 24)
		{
			type =26;
		}
		else if(type == 26)
		{
			type = 25;
		}
		
		SwitchPanel();
	}
	
	public void ToLeft()
	{
		// At 24, the left end, type stays unchanged and the panel is still refreshed.
		if(type == 25)
		{
			type = 26;
		}
		else if(type == 26)
		{
			type = 24;
		}
		
		SwitchPanel();
	}
	
	
	
	public void SetBaseInfo()
	{
		if(type == 24)
		{
			// Arrows appear only where a step is possible: board 24 has no left neighbour, board
			// 25 has no right one, and board 26 has both.
			arr_l.SetActive(false);
			arr_r.SetActive(true);
			my_value.text =string.Empty+GameMain.GetInstance().Me.m_nationalPower.GetTotalValue();
			my_labType.text = "国力：";
			m_valueType.text = "国力";
		}
		else if(type == 25)
		{
			arr_l.SetActive(true);
			arr_r.SetActive(false);
			my_value.text =string.Empty+value;
			my_labType.text = "亲密度：";
			m_valueType.text = "亲密度";
		}
		else if(type == 26)
		{
			arr_l.SetActive(true);
			arr_r.SetActive(true);
			my_value.text = string.Empty+value;
			my_labType.text = "战功：";
			m_valueType.text = "战功";
		}
		
		my_nickName.text =GameMain.GetInstance().Me.m_PlayerName;
		// The rank on the board shown: its list is kept here, not in GameMain's (GetMyPaiMing).
		List<string> pang = type == 24 ? m_glPang : type == 26 ? m_zgPang : m_mrPang;
		// FindIndex gives -1 when the name is absent, so i becomes 0 and the rank reads 100+;
		// otherwise a match at index 4 shows rank 5.
		int i =pang.FindIndex(p => p.Split(',')[0] == GameMain.GetInstance().Me.m_PlayerName) + 1;
		if(i==0)
		{
			my_pm.text = "100+";
		}
		else
		{
			my_pm.text = string.Empty+i;
		}
		
		SetMbBtn();
	}
	
	public void ShowMbResult(string name,int gainGold)
	{
		mbResultPanel.SetActive(true);
		mb_name.text = name;
		mb_re.text = string.Empty+gainGold;
		
		SetMbBtn();
	}
	
	private int GetCurMbCount()
	{
		// Maps type to its mbCount field, 24 to 0, 25 to 1 and 26 to 2: with mbCount 1|0|0 and
		// type 25 the result is 0.
		int mtype=type-24;
		string[] str = mbCount.Split('|');
		print (str.Length);
		return int.Parse(str[mtype]);
	}
	
	public void Askmb()
	{
		ToServer.GetInstance().AskMoBai(type);
	}
	
	public void SetMbBtn()
	{
		int count =GetCurMbCount();
		// Any nonzero count for the current board disables the button; only 0 leaves it clickable.
		if(count != 0)
		{
			btn_mb.GetComponent<UIButton>().isEnabled = false;
		}
		else
		{
			btn_mb.GetComponent<UIButton>().isEnabled = true;
		}
	}
	
	public void ClosePanel()
	{
		UIManager.Instance.ClosePanel(btn_sure);
	}
}
