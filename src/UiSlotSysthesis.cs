/*
 * Shows one craftable item and lights btn_light when the player holds enough of every material for
 * it; clicking passes the button to UIZBG_Synthesis.
 */
using UnityEngine;

public class UiSlotSysthesis : MonoBehaviour 
{
	public UILabel m_name;
	public UISprite m_itemIcon;
	public GameObject m_btu_hc;
	public GameObject btn_light;
	// Use this for initialization
	void Start () 
	{
	}	
	// Update is called once per frame
	void Update () {	
	}
	
	public void SetInfo(int itemId)
	{
		ItemInfo mItem = GameData.GetInstance().GetItemInfo(itemId);
		m_name.text = mItem.name;
		m_itemIcon.spriteName = mItem.iconId.ToString(); 
		Systhesis mSysthesis = GameData.GetInstance().GetSysthesisInfo(itemId);
		// btn_light is hidden first so a reused slot lights only when the current item passes.
		btn_light.SetActive(false);
		print(" ttt   " + itemId);
		if(IsCanSysthesis(mSysthesis.marterial1,mSysthesis.marterial2,mSysthesis.marterial3))
		{
			btn_light.SetActive(true);
		}
	}

	/// <summary>
	/// Each material is "id,count": id 0 is checked against m_Gold, and any other id against the
	/// player's count of that prop. Checks run in order and stop at the first shortfall. material1
	/// must be present, since null or "0,0" leaves the result false, while an absent material2 or
	/// material3 keeps a pass. Example: "0,50" with 60 gold passes, then "205,3" with 2 held fails.
	/// </summary>
	public bool IsCanSysthesis(string material1,string material2,string material3)
	{
		bool isSysthesis = false;
		if(material1!=null&&!material1.Equals("0,0"))
		{
			string[] t1 = material1.Split(',');
			if(int.Parse(t1[0]) == 0)
			{
				if(GameMain.GetInstance().Me.m_Gold >= int.Parse(t1[1]))
				{
					isSysthesis = true;
				}
				else
				{
					isSysthesis = false;
				}
			}
			else
			{
				if(GameMain.GetInstance().Me.GetNumOfProp(int.Parse(t1[0])) >= int.Parse(t1[1]))
				{
					isSysthesis = true;
				}
				else
				{
					isSysthesis = false;
				}
			}
		}
		
		if(isSysthesis)
		{
			if(material2!=null&&!material2.Equals("0,0"))
			{
				string[] t2 = material2.Split(',');
				if(int.Parse(t2[0]) == 0)
				{
					if(GameMain.GetInstance().Me.m_Gold >= int.Parse(t2[1]))
					{
						isSysthesis = true;
					}
					else
					{
						isSysthesis = false;
					}
					print(t2[0] +"   " + GameMain.GetInstance().Me.GetNumOfProp(int.Parse(t2[0])) +"    "+int.Parse(t2[1]) );
				}
				else
				{
					if(GameMain.GetInstance().Me.GetNumOfProp(int.Parse(t2[0])) >= int.Parse(t2[1]))
					{
						isSysthesis = true;
					}
					else
					{
						isSysthesis = false;
					}
					print(t2[0] +"   " + GameMain.GetInstance().Me.GetNumOfProp(int.Parse(t2[0])) +"    "+int.Parse(t2[1]) );
				}
			}
			if(isSysthesis)
			{
				// material3 is skipped when it is any substring of "0,0", such as "0" or an empty
				// string, not only "0,0" itself.
				if(material3!=null&&!"0,0".Contains(material3))
				{
					string[] t3 = material3.Split(',');
					if(int.Parse(t3[0]) == 0)
					{
						if(GameMain.GetInstance().Me.m_Gold >= int.Parse(t3[1]))
						{
							isSysthesis = true;
						}
						else
						{
							isSysthesis = false;
						}
					}
					else
					{
						if(GameMain.GetInstance().Me.GetNumOfProp(int.Parse(t3[0])) >= int.Parse(t3[1]))
						{
							isSysthesis = true;
						}
						else
						{
							isSysthesis = false;
						}
						print(t3[0] +"   " + GameMain.GetInstance().Me.GetNumOfProp(int.Parse(t3[0])) +"    "+int.Parse(t3[1]) );

					}
				}
			}
		}
		return isSysthesis;
	}

	public void OnclickSysthesis(GameObject button)
	{
		UIZBG_Synthesis.Instance.SetSysthesisInfo(button);
	}
}
