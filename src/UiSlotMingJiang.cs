/*
 * Shows one general's name, level, head and speciality. SetInfo clears the labels first and then
 * fills them from the DaChen table entry. ShowDetailInfo opens the info panel in mode 1 for the
 * stored id.
 */
using UnityEngine;

public class UiSlotMingJiang : MonoBehaviour {
	
	public UILabel m_name;
	public UILabel m_level;
	public UILabel m_speciality;
	public UISprite m_head;
	
	int dcID=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(DaChenInfo mDaChen){
		dcID=mDaChen.dachenid;
		// These clears test each label, but the assignments further down use the labels without a
		// test.
		if(m_name){
			m_name.text=string.Empty;
		}
		if(m_level){
			m_level.text=string.Empty;
		}
		if(m_speciality){
			m_speciality.text=string.Empty;
		}
		
		DaChen dc = GameData.GetInstance().GetDaChenInfo(mDaChen.isMingJiang, mDaChen.dachenid);
		m_name.text=dc.name;
		
		// A one-character speciality maps codes 1 to 6. A longer value is a comma list where only
		// codes 1 to 4 get a name.
		if(dc.speciality.Length==1){
			int spe=int.Parse(dc.speciality);
			string str=string.Empty;
			if(spe==1){
				str="商业";
			}else if(spe==2){
				str="农业";
			}else if(spe==3){
				str="政治";
			}else if(spe==4){
				str="军事";
			}
			else if(spe==5){
				str="无双";
			}
			else if(spe==6){
				str="平衡";
			}
			
			m_speciality.text=str;
		}else{
			string str2=string.Empty;
			string[] strss = dc.speciality.Split(',');
			for(int i=0;i<strss.Length;i++){
				int spe=int.Parse(strss[i]);
				string str1=string.Empty;
				if(spe==1){
					str1="商业";
				}else if(spe==2){
					str1="农业";
				}else if(spe==3){
					str1="政治";
				}else if(spe==4){
					str1="军事";
				}
				
				// The first name starts the text and later names are joined with "、", so "1,3"
				// gives "商业、政治". An unknown code adds an empty name.
				if(str2==string.Empty){
					str2=str1;
				}else{
					str2=str2+"、"+str1;
				}
			}
			
			m_speciality.text=str2;
		}
		
		m_level.text=mDaChen.level.ToString();
		m_head.spriteName=dc.headId.ToString();
	}
	
	public void ShowDetailInfo(GameObject btn){
		
		UIManager.Instance.ActiveJiangChenInfoPanal(1,dcID);
	}
}
