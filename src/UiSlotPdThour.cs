/*
 * Fills one ranking row, with ps choosing the layout. For 36 and 37 the second field is a minister
 * id shown by its name; for 38 the fields are shown raw. Any other ps sets only the index.
 */
using UnityEngine;

public class UiSlotPdThour : MonoBehaviour {
	public UILabel xuhao;
	public UILabel m_name;
	public UILabel value;
	public UILabel value2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(int index, string info, int ps){
		string[] str = info.Split(',');
		
		xuhao.text=""+index;
		if(ps==36||ps==37){
			m_name.text=str[0];
			DaChen p = GameData.GetInstance().GetDaChenInfo(int.Parse(str[1]));
			value.text=p.name;
			value2.text=str[2];
		}else if(ps==38){
			m_name.text=str[0];
			value.text=str[1];
			value2.text=str[2];
		}
		
	}
}
