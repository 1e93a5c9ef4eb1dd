/*
 * Shows one TaFa entry's name, the enemy count from UIZFSJ_TaoFaBang and its award icons,
 * switching the atlas per icon.
 */
using UnityEngine;

public class UiSlotTaFa : MonoBehaviour 
{
	public UILabel m_name;
	public UILabel enemyNum;
	public UISprite[] icons;

	public UIAtlas dc;
	public UIAtlas prop;

	[HideInInspector]
	public int m_id;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetInfo(int id,string awardInfo)
	{
		TaFaInfo taInfo = GameData.GetInstance().GetTaFaInfo(id);
		if(taInfo != null)
		{
			m_name.text = taInfo.tafaName;
			m_id = taInfo.id;
			enemyNum.text = "" + UIZFSJ_TaoFaBang.Instance.solider;
			string[] t1 = awardInfo.Split(',');
			for(int i = 0; i < icons.Length; i ++)
			{
				icons[i].gameObject.SetActive(false);
			}
			// The award position picks the icon: 0 is a DaChen head from the dc atlas, 1 and 2 are
			// item icons from prop, and later ones use sprite 200 plus the value, so "5,101,102,3"
			// gives "203" at the fourth icon. A list longer than icons throws.
			for(int i = 0; i < t1.Length; i ++)
			{
				if(i == 0)
				{
					DaChen mDc = GameData.GetInstance().GetDaChenInfo(true,int.Parse(t1[i]));
					icons[i].spriteName = "" + mDc.headId;
					icons[i].atlas = dc;
				}
				else if(i == 1 || i == 2)
				{
					ItemInfo mItem = GameData.GetInstance().GetItemInfo(int.Parse(t1[i]));
					icons[i].spriteName = "" + mItem.iconId;
					icons[i].atlas = prop;
				}
				else if(i > 2)
				{
					icons[i].atlas = prop;
					icons[i].spriteName = "" + (200 + int.Parse(t1[i]));
				}
				icons[i].gameObject.SetActive(true);
			}
		}
	}
}
