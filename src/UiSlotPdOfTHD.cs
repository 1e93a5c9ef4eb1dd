/*
 * Fills one ranking row with name, value and a third field. For temp 15 the third field is
 * suffixed with 活跃值, for temp 10 it is shown as is, and for other values it is left alone. The
 * rank is drawn as digit sprites.
 */
using UnityEngine;

public class UiSlotPdOfTHD : MonoBehaviour {
	public UISprite xuhao;
	public UISprite xuhao_s;
	public UILabel m_name;
	public UILabel value;
	
	public UILabel hyz;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(int temp,int index, string str){
		string[] str1 = str.Split(',');
		m_name.text=str1[0];
		value.text=str1[1];
		if(temp==15){
			hyz.text=str1[2]+"活跃值";
		}else if(temp==10){
			hyz.text=str1[2];
		}
		
		// Handles at most two digits: index 12 puts "2r" in xuhao and "1r" in xuhao_s.
		if(index<10){
			xuhao.spriteName=""+index+"r";
			xuhao_s.gameObject.SetActive(false);
		}else{
			int ten=index/10;
			int tempInt=index%10;
			xuhao.spriteName=""+tempInt+"r";
			xuhao_s.spriteName=""+ten+"r";
			xuhao_s.gameObject.SetActive( true);
		}
	}
}
