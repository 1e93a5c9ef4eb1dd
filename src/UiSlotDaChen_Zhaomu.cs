/*
 * Shows one recruitable minister with name, portrait, recruit condition and specialities.
 * Specialities are decoded as for an owned minister: a single code 1 to 6 gives a full word, and
 * several codes split on '、' give short forms joined by '、'. Recruiting clears the recruit grid
 * and sends the id taken from the button's parent object name.
 */
using UnityEngine;

public class UiSlotDaChen_Zhaomu : MonoBehaviour {

	public UISprite m_head;
	public UILabel m_name;	
	public UILabel m_speciality;
	public UILabel m_condition;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SetInfo(DaChen mDaChen)
	{
		if(m_name)
		{
			m_name.text = string.Empty;
		}
		if(m_speciality)
		{
			m_speciality.text = string.Empty;
		}
		if(m_condition)
		{
			m_condition.text = string.Empty;
		}
		m_name.text = mDaChen.name;	
		// A single code outside 1 to 6 leaves the speciality label empty.
		if(mDaChen.speciality.Length == 1)
		{
			int a = int.Parse(mDaChen.speciality);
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
			string[] temp = mDaChen.speciality.Split('、');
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
		m_head.spriteName = mDaChen.headId.ToString();
		m_condition.text = mDaChen.recruitCondition;
	}
	public void AskRecruit(GameObject btn)
	{
		// The grid's items are cleared before the request is sent.
		UIManager.Instance.ClearGirdItem(UIHLY_ZhaoMu.Instance.m_template);
		ToServer.GetInstance().AskRecruitDC(int.Parse(btn.transform.parent.name));
	}
}
